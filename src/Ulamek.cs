namespace Projekt
{
    using System;
    using System.Linq;

    public struct Ułamek  : IComparable<Ułamek>,IUpraszczalny
    {
        private int licznik;
        private int mianownik;
        public int Licznik
        {
            get
            {
                return licznik;
            }
            set
            {
                licznik = value;
            }
        }
        /// <summary>
        /// The setter rejects zero but does not reduce, so a value set here stays unreduced until
        /// Uprość is called.
        /// </summary>
        public int Mianownik
        {
            get
            {
                return mianownik;
            }
            set
            {
                if (value == 0) throw new DivideByZeroException("Mianownik ułamka zwykłego nie może być równy zeru");
                mianownik = value;
            }
        }
        public Ułamek(int licznik,int mianownik = 1)
        {
            // A struct constructor must assign every field before it can call a property, hence
            // the direct assignments; the setter call then rejects a zero denominator.
            this.licznik = licznik;
            this.mianownik = mianownik;
            Mianownik = mianownik;
            Uprość();
        }
        public double ToDouble()
        {
            // Casting before dividing avoids integer division: 1/2 gives 0.5, not 0.
            return (double)licznik / mianownik;
        }
        public static explicit operator double(Ułamek u)
        {
            return u.ToDouble();
        }
        public override string ToString()
        {
            return licznik + "/" + mianownik; 
        }
        /// <summary>
        /// Lets int operands mix with fractions, e.g. Połowa + 1 gives 3/2.
        /// </summary>
        public static implicit operator Ułamek(int n)
        {
            return new Ułamek(n,1);
        }
        public static Ułamek operator +(Ułamek u1,Ułamek u2)
        {
            // Cross products are checked int arithmetic, so large numerators or denominators throw
            // OverflowException instead of wrapping before reduction.
            Ułamek t = new Ułamek(checked(u1.Licznik * u2.Mianownik + u2.Licznik * u1.Mianownik), checked(u1.Mianownik * u2.Mianownik));
            t.Uprość();
            return t;

        }
        public static Ułamek operator -(Ułamek u1, Ułamek u2)
        {
            Ułamek t = new Ułamek(checked(u1.Licznik * u2.Mianownik - u2.Licznik * u1.Mianownik), checked(u1.Mianownik * u2.Mianownik));
            t.Uprość();
            return t;

        }
        public static Ułamek operator -(Ułamek u1)
        {
            // Negating only the numerator keeps the denominator positive.
            return new Ułamek(-u1.Licznik, u1.Mianownik);
        }
        public static Ułamek operator *(Ułamek u1, Ułamek u2)
        {
            Ułamek t = new Ułamek(checked(u1.Licznik * u2.Licznik), checked(u1.Mianownik * u2.Mianownik));
            t.Uprość();
            return t;
        }
        public static Ułamek operator /(Ułamek u1, Ułamek u2)
        {
           // Dividing by a zero fraction makes the new denominator zero, so the constructor throws
           // DivideByZeroException.
           Ułamek t = new Ułamek(checked(u1.Licznik * u2.Mianownik), checked(u1.Mianownik * u2.Licznik));
            t.Uprość();
            return t;
        }
        public void Uprość()
        {
            //NWD - algorytm euklidesa 
            int a = licznik;
            int b = mianownik;
            // The gcd can come out negative, e.g. 3/-6 gives gcd 3 and 1/-2; a zero numerator
            // leaves the denominator as gcd, so 0/5 becomes 0/1.
            for(;b!=0;)
            {
                int r = a % b;
                a = b;
                b = r;
            }
            licznik = licznik / a;
            mianownik = mianownik / a;
            // Moves the sign to the numerator: 1/-2 becomes -1/2.
            if ((licznik < 0) == (mianownik < 0)) licznik = Math.Abs(licznik);
            else licznik = -Math.Abs(licznik);
            mianownik = Math.Abs(mianownik);
        }
        public static readonly Ułamek Połowa = new Ułamek(1, 2);
        public static bool operator ==(Ułamek u1, Ułamek u2)
        {
            // Compares quotients, so 1/2 equals a 2/4 set through the setters.
            return u1.ToDouble() == u2.ToDouble();
        }
        public static bool operator !=(Ułamek u1, Ułamek u2)
        {
            return !(u1 == u2);
        } 
        public override bool Equals(object obj)
        {
            if (!(obj is Ułamek)) return false;
            return this == (Ułamek)obj;
        }
        public override int GetHashCode()
        {
            // Hashes the same double quotient that == compares, so 2/4 set through the setters and
            // 1/2 hash alike.
            return ToDouble().GetHashCode();
        }
        public static bool operator <(Ułamek u1, Ułamek u2)
        {
            return u1.ToDouble() < u2.ToDouble();
        }
        public static bool operator <=(Ułamek u1, Ułamek u2)
        {
            return u1.ToDouble() <= u2.ToDouble();
        }
        public static bool operator >(Ułamek u1, Ułamek u2)
        {
            return u1.ToDouble() > u2.ToDouble();
        }
        public static bool operator >=(Ułamek u1, Ułamek u2)
        {
            return u1.ToDouble() >= u2.ToDouble();
        }
        /// <summary>
        /// Orders by quotient, matching the relational operators.
        /// </summary>
        public int CompareTo(Ułamek other)
        {
            return ToDouble().CompareTo(other.ToDouble());
        }
        public static Ułamek Parse(string s)
        {
            try
            {
                // "3/4" splits at index 1 into "3" and "4"; with more slashes, as in "1/2/3", the
                // denominator text "2/3" fails int.Parse.
                if (!s.Contains('/')) throw new Exception("Brak kreski ułamkowej");
                if (s.StartsWith("/")) throw new Exception("Brak licznika");
                if (s.EndsWith("/")) throw new Exception("Brak mianownika");
                int i = s.IndexOf('/');
                string slicznik = s.Substring(0, i);
                string smianownik = s.Substring(i + 1);
                int licznik = 0,mianownik =0;
                try
                {
                    licznik = int.Parse(slicznik);
                }
                catch(Exception e)
                {
                    throw new Exception("Błąd parsowania licznika",e);
                }
                try
                {
                    mianownik = int.Parse(smianownik);
                }
                catch(Exception e)
                {
                    throw new Exception("Błąd parsowania mianownika",e);    
                }
                return new Ułamek(licznik, mianownik);

            }
            catch (Exception e)
            {
                throw new Exception("Nieprawidłowy łańcuch",e);
            }
        }
    }
}
