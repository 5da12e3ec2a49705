/*
 * xUnit tests that pin down Ułamek's rules: values are stored reduced with the sign on the
 * numerator, arithmetic throws on int overflow, and equality, hashing and ordering go by value.
 * They also cover conversion to double and text, parse errors reported through the inner
 * exception, and in-place simplification through IUpraszczalny.
 */
namespace Projekt
{
    using System;
    using System.Collections.Generic;
    using Xunit;

    public class UłamekTesty
    {
        [Fact]
        public void TworzySkróconyZDodatnimMianownikiem()
        {
            // 2/-4 is reduced by 2 to 1/-2, then the sign moves to the numerator, giving -1/2; an
            // int becomes n/1.
            Assert.Equal("-1/2", new Ułamek(2, -4).ToString());
            Assert.Equal("3/1", new Ułamek(3).ToString());
            Ułamek z = 5;
            Assert.Equal("5/1", z.ToString());
            Assert.Equal("1/2", Ułamek.Połowa.ToString());
            Assert.Throws<DivideByZeroException>(() => new Ułamek(1, 0));
        }

        [Theory]
        [InlineData(2, -3, "-2/3")]
        [InlineData(-2, -3, "2/3")]
        [InlineData(0, 5, "0/1")]
        public void ZnakPrzechodziNaLicznik(int licznik, int mianownik, string oczekiwany)
        {
            // A zero numerator normalizes to 0/1 whatever the denominator.
            Assert.Equal(oczekiwany, new Ułamek(licznik, mianownik).ToString());
        }

        [Fact]
        public void DziałaniaDająSkróconeWyniki()
        {
            var a = new Ułamek(1, 2);
            var b = new Ułamek(1, 3);
            Assert.Equal("5/6", (a + b).ToString());
            Assert.Equal("1/6", (a - b).ToString());
            Assert.Equal("1/2", (new Ułamek(2, 3) * new Ułamek(3, 4)).ToString());
            Assert.Equal("2/1", (a / new Ułamek(1, 4)).ToString());
            Assert.Equal("-1/2", (-a).ToString());
            Assert.Throws<DivideByZeroException>(() => a / new Ułamek(0));
            // 1/100000 + 1/100001 needs the denominator 100000*100001, about 1.0e10, which is
            // above int's 2147483647. The operation must throw instead of wrapping; 100000*100000
            // for * and / overflows the same way.
            var duży = new Ułamek(1, 100000);
            Assert.Throws<OverflowException>(() => duży + new Ułamek(1, 100001));
            Assert.Throws<OverflowException>(() => duży - new Ułamek(1, 100001));
            Assert.Throws<OverflowException>(() => duży * duży);
            Assert.Throws<OverflowException>(() => duży / new Ułamek(100000));
        }

        [Fact]
        public void PorównujeISortuje()
        {
            var a = new Ułamek(1, 3);
            var b = new Ułamek(2, 4);
            // 2/4 is stored as 1/2, so == compares equal values.
            Assert.True(b == Ułamek.Połowa);
            Assert.False(b != Ułamek.Połowa);
            Assert.True(a < b && a <= b && b > a && b >= a);
            Assert.False(a > b || a >= b || b < a || b <= a);
            Assert.True(b.Equals(Ułamek.Połowa));
            // Equals against a string returns false instead of throwing.
            Assert.False(b.Equals("1/2"));
            // Equal values must hash equally for use in hashed collections.
            Assert.Equal(Ułamek.Połowa.GetHashCode(), b.GetHashCode());
            var lista = new List<Ułamek> { b, new Ułamek(-1, 4), a };
            lista.Sort();
            Assert.Equal(new[] { "-1/4", "1/3", "1/2" }, lista.ConvertAll(u => u.ToString()));
        }

        [Fact]
        public void ZamieniaNaDoubleITekst()
        {
            var u = new Ułamek(6, 8);
            // 6/8 reduces to 3/4, and 0.75 is exact in binary, so exact equality holds.
            Assert.Equal(0.75, u.ToDouble());
            Assert.Equal(0.75, (double)u);
            Assert.Equal("3/4", u.ToString());
        }

        [Fact]
        public void CzytaUłamekZTekstu()
        {
            // "6/-8" is reduced by 2, and the sign moves to the numerator.
            Assert.Equal("-3/4", Ułamek.Parse("6/-8").ToString());
        }

        [Theory]
        [InlineData("12", typeof(Exception), "Brak kreski ułamkowej")]
        [InlineData("/2", typeof(Exception), "Brak licznika")]
        [InlineData("1/", typeof(Exception), "Brak mianownika")]
        [InlineData("a/2", typeof(Exception), "Błąd parsowania licznika")]
        [InlineData("1/b", typeof(Exception), "Błąd parsowania mianownika")]
        [InlineData("1/0", typeof(DivideByZeroException), "Mianownik ułamka zwykłego nie może być równy zeru")]
        public void BłędnyTekstPodajePrzyczynę(string tekst, Type typPrzyczyny, string przyczyna)
        {
            // Assert.Throws and IsType match exact types. The outer error is therefore plain
            // Exception, and its cause is plain Exception except for "1/0", where the
            // constructor's DivideByZeroException is passed through.
            var e = Assert.Throws<Exception>(() => Ułamek.Parse(tekst));
            Assert.Equal("Nieprawidłowy łańcuch", e.Message);
            Assert.IsType(typPrzyczyny, e.InnerException);
            Assert.Equal(przyczyna, e.InnerException.Message);
        }

        [Fact]
        public void UpraszczaNaMiejscuPrzezInterfejs()
        {
            var u = new Ułamek(1);
            // Setting the properties directly does not normalize: 4/-6 stays as written until
            // Uprość is called.
            u.Licznik = 4;
            u.Mianownik = -6;
            Assert.Equal("4/-6", u.ToString());
            IUpraszczalny upraszczalny = u;
            // Uprość reduces 4/-6 by 2 and moves the sign, giving -2/3.
            upraszczalny.Uprość();
            Assert.Equal("-2/3", upraszczalny.ToString());
            // The Mianownik setter rejects zero even though it does not reduce.
            Assert.Throws<DivideByZeroException>(() => u.Mianownik = 0);
        }
    }
}
