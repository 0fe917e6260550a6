// Stand-in for the native editor engine: boost::rational<int>, the project's edit rate.
namespace boost
{
    public struct li
    {
        internal int num;
        internal int den;

        public li(int numerator, int denominator)
        {
            num = numerator;
            den = denominator;
        }
    }
}
