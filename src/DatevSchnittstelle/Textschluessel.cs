using System;

namespace DatevSchnittstelle
{
	/// <summary>
	/// Every field starts as an empty string, so getDatensatz on a new instance returns ";;;;;" and
	/// never contains null.
	/// </summary>
	class Textschluessel
	{
		private string _Konto_Haben = string.Empty;
		private string _Konto_Soll = string.Empty;
		private string _Ref_TS = string.Empty;
		private string _Beschriftung = string.Empty;
		private string _TS_Nr = string.Empty;
		/// <summary>
		/// Schlüsselnummer für Buchungstext, z. B. 100 für Kasse, muss eindeutig sein.
		/// </summary>
		public string TS_Nr
		{
			get { return _TS_Nr; }
			set
			{
				// Exactly 4 characters is accepted. A longer value throws and the old value stays.
				// A null value fails on Length before this check.
				if (value.Length > 4)
				{ throw new NotSupportedException("TS-Nr. zu lang"); }
				else
				{
					_TS_Nr = value;
				}
			}
		}
		/// <summary>
		/// Buchungstext-Beschriftung, z. B. Kasse
		/// </summary>
		public string Beschriftung
		{
			get { return _Beschriftung; }
			set
			{
				if (value.Length > 40)
				{ throw new NotSupportedException("Beschriftung zu lang"); }
				else
				{
					_Beschriftung = value;
				}
			}
		}
		/// <summary>
		/// Ref.-TS: die Schlüsselnummer im Mandantenstammsatz, aus dem der Text entnommen wird, bzw. in den der Buchungstext kopiert wird.
		/// </summary>
		public string Ref_TS
		{
			get { return _Ref_TS; }
			set
			{
				if (value.Length > 4)
				{ throw new NotSupportedException("Ref-TS zu lang"); }
				else
				{
					_Ref_TS = value;
				}
			}
		}
		/// <summary>
		/// das Sollkonto, das beim Ausdruck im Journal gedruckt wird
		/// </summary>
		public string Konto_Soll
		{
			get { return _Konto_Soll; }
			set
			{
				if (value.Length > 9)
				{ throw new NotSupportedException("Konto Soll zu lang"); }
				else
				{
					_Konto_Soll = value;
				}
			}
		}
		/// <summary>
		/// das Habenkonto, das beim Ausdruck im Journal gedruckt wird
		/// </summary>
		public string Konto_Haben
		{
			get { return _Konto_Haben; }
			set
			{
				if (value.Length > 9)
				{ throw new NotSupportedException("Konto Haben zu lang"); }
				else
				{
					_Konto_Haben = value;
				}
			}
		}

		/// <summary>
		/// Baut die Textzeile für die CSV-Datei auf
		/// </summary>
		/// <returns>gibt die Datenzeile zurück, die in die CSV-Datei geschrieben werden soll.</returns>
		public string getDatensatz()
		{
			string Trennzeichen = ";";

			string vordefinierteSpalten = string.Empty;

			// Every field, the last one included, is followed by a separator. For example, "100"
			// and "Kasse" with the other fields empty give "100;Kasse;;;;".
			vordefinierteSpalten +=
				this.TS_Nr + Trennzeichen +
				this.Beschriftung + Trennzeichen +
				Ref_TS + Trennzeichen +
				Konto_Soll  + Trennzeichen +
				Konto_Haben + Trennzeichen;

			return vordefinierteSpalten;
		}


	}
}
