/*
 * Checks the semicolon-separated records that Header, LexwareBuchungsstapel, Textschluessel and
 * Sachkontenbeschriftungen build against fixed expected strings, and checks the length limits
 * their setters enforce.
 */
using System;
using System.Globalization;
using System.Threading;
using DatevSchnittstelle;
using LexwareSchnittstelle;
using Xunit;

namespace Tests
{
    public class DatensatzTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test runs with German culture: dates
        /// as dd.MM.yyyy and a decimal comma.
        /// </summary>
        public DatensatzTests()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        }

        [Fact]
        public void HeaderDatensatz()
        {
            Header header = new Header
            {
                DATEV_Format_KZ = "DTVF",
                Versionsnummer = "700",
                FormatName = Header.Formatname.Buchungsstapel,
                Berater = "1234567",
                Mandant = "12345",
                WJ_Beginn = "20260101",
                Bezeichnung = "Export"
            };
            // Text values come quoted and numbers bare; Buchungsstapel puts 21 after the version,
            // and unset fields give either nothing or an empty quoted pair.
            Assert.Equal("\"DTVF\";700;21;\"Buchungsstapel\";1;;;\"\";\"\";\"\";1234567;12345;20260101;;;;\"Export\";;;;;\"\";;;;",
                header.getDatensatz());
        }

        /// <summary>
        /// The enum arrives as object and is cast back; note the singular text for
        /// Kontenbeschriftungen and the slash for Debitoren_Kreditoren.
        /// </summary>
        [Theory]
        [InlineData(Header.Formatname.Debitoren_Kreditoren, "Debitoren/Kreditoren")]
        [InlineData(Header.Formatname.Kontenbeschriftungen, "Kontenbeschriftung")]
        [InlineData(Header.Formatname.Buchungsstapel, "Buchungsstapel")]
        [InlineData(Header.Formatname.Textschluessel, "Textschluessel")]
        public void FormatNameText(object formatName, string text)
        {
            Assert.Equal(text, new Header { FormatName = (Header.Formatname)formatName }.getFormatNameText());
        }

        [Fact]
        public void BuchungDatensatzPasstZuUeberschriften()
        {
            LexwareBuchungsstapel buchung = new LexwareBuchungsstapel
            {
                Belegdatum = new DateTime(2026, 3, 1),
                Buchungsdatum = new DateTime(2026, 3, 2),
                Belegnummernkreis = "RE",
                Belegnummer = "4711",
                Buchungstext = "Miete",
                Buchungsbetrag = 119.50m,
                Sollkonto = 4210,
                Habenkonto = 1200,
                Steuerschlüssel = 9,
                Kostenstelle1 = "K1"
            };
            string datensatz = buchung.getDatensatz();
            // Under de-DE, 119.50m becomes 119,50; one empty field comes before EUR, which ends
            // the record even though no currency was set.
            Assert.Equal("01.03.2026;02.03.2026;RE;4711;Miete;119,50;4210;1200;9;K1;;EUR", datensatz);
            // A field added to the record but not to the headings, or the reverse, makes the two
            // counts differ.
            Assert.Equal(datensatz.Split(';').Length, LexwareBuchungsstapel.getUeberschriften().Split(';').Length);
        }

        [Fact]
        public void KontoNullGibtLeeresFeld()
        {
            // A default booking has both accounts at 0, which must show as empty fields at indexes
            // 6 and 7, not as 0.
            string[] felder = new LexwareBuchungsstapel().getDatensatz().Split(';');
            Assert.Equal(string.Empty, felder[6]);
            Assert.Equal(string.Empty, felder[7]);
        }

        [Fact]
        public void JedeBuchungHatIhrBelegdatum()
        {
            LexwareBuchungsstapel erste = new LexwareBuchungsstapel { Belegdatum = new DateTime(2026, 3, 1) };
            LexwareBuchungsstapel zweite = new LexwareBuchungsstapel { Belegdatum = new DateTime(2026, 3, 15) };
            // Each record starts with its own Belegdatum, so two bookings must not share a date.
            Assert.StartsWith("01.03.2026;", erste.getDatensatz());
            Assert.StartsWith("15.03.2026;", zweite.getDatensatz());
        }

        [Fact]
        public void TextschluesselDatensatz()
        {
            Textschluessel schluessel = new Textschluessel { TS_Nr = "100", Beschriftung = "Kasse", Konto_Soll = "1000" };
            // The third field stays empty and Konto_Soll is fourth; two empty fields close the
            // record.
            Assert.Equal("100;Kasse;;1000;;", schluessel.getDatensatz());
        }

        [Fact]
        public void SachkontenbeschriftungDatensatz()
        {
            Sachkontenbeschriftungen konto = new Sachkontenbeschriftungen { Konto = "1200", Kontenbeschriftung = "Bank" };
            Assert.Equal("1200;Bank;", konto.getDatensatz());
        }

        [Fact]
        public void ZuLangerWertWirftUndBehaeltAltenWert()
        {
            // The limits shown here are Berater 7, TS_Nr 4 and Konto 8 characters; one more
            // character throws NotSupportedException and the earlier value stays.
            Header header = new Header { Berater = "1234567" };
            Assert.Throws<NotSupportedException>(() => header.Berater = "12345678");
            Assert.Equal("1234567", header.Berater);

            Textschluessel schluessel = new Textschluessel { TS_Nr = "1234" };
            Assert.Throws<NotSupportedException>(() => schluessel.TS_Nr = "12345");
            Assert.Equal("1234", schluessel.TS_Nr);

            Sachkontenbeschriftungen konto = new Sachkontenbeschriftungen { Konto = "12345678" };
            Assert.Throws<NotSupportedException>(() => konto.Konto = "123456789");
            Assert.Equal("12345678", konto.Konto);
        }
    }
}
