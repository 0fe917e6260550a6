namespace WPFCommonFiles.DataTypes
{
    public enum PropertyCategory
    {
        EFFECT_DEFINITION
    }
}
