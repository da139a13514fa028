// BigInteger2 库的替身：交给 System.Numerics.BigInteger 计算，另有游戏读档用的 (十进制字符串, 10) 构造。
using System.Globalization;

namespace BigInteger2
{
    public struct BigInteger : System.IComparable<BigInteger>
    {
        readonly System.Numerics.BigInteger value;

        BigInteger(System.Numerics.BigInteger v) { value = v; }
        public BigInteger(long v) { value = v; }

        public BigInteger(string s, int radix)
        {
            // Ignores radix and always reads decimal; the library parses in the given radix.
            value = System.Numerics.BigInteger.Parse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture);
        }

        public static implicit operator BigInteger(int v) { return new BigInteger(v); }
        public static implicit operator BigInteger(long v) { return new BigInteger(v); }
        public static BigInteger operator +(BigInteger a, BigInteger b) { return new BigInteger(a.value + b.value); }
        public static BigInteger operator -(BigInteger a, BigInteger b) { return new BigInteger(a.value - b.value); }
        public static BigInteger operator -(BigInteger a) { return new BigInteger(-a.value); }
        public static BigInteger operator *(BigInteger a, BigInteger b) { return new BigInteger(a.value * b.value); }
        public static BigInteger operator /(BigInteger a, BigInteger b) { return new BigInteger(a.value / b.value); }
        public static bool operator <(BigInteger a, BigInteger b) { return a.value < b.value; }
        public static bool operator >(BigInteger a, BigInteger b) { return a.value > b.value; }
        public static bool operator <=(BigInteger a, BigInteger b) { return a.value <= b.value; }
        public static bool operator >=(BigInteger a, BigInteger b) { return a.value >= b.value; }
        public static bool operator ==(BigInteger a, BigInteger b) { return a.value == b.value; }
        public static bool operator !=(BigInteger a, BigInteger b) { return a.value != b.value; }

        public int CompareTo(BigInteger other) { return value.CompareTo(other.value); }
        public override bool Equals(object obj) { return obj is BigInteger b && b.value == value; }
        public override int GetHashCode() { return value.GetHashCode(); }
        public override string ToString() { return value.ToString(CultureInfo.InvariantCulture); }
    }
}
