namespace InteropDependencies.Annotations
{
    /// <summary>
    /// A callout colour as the editor takes it, one byte per channel.
    /// </summary>
    public struct AnnotationColor
    {
        public byte A { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }

        public static implicit operator AnnotationColor(System.Windows.Media.Color color) =>
            new AnnotationColor { A = color.A, R = color.R, G = color.G, B = color.B };
    }
}
