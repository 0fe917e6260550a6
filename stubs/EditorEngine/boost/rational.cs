// Stand-in for the native editor engine: boost::rational<int>, the project's edit rate.
namespace boost
{
    public struct rational
    {
        internal int num;
        internal int den;

        public rational(int numerator, int denominator)
        {
            num = numerator;
            den = denominator;
        }
    }
}
