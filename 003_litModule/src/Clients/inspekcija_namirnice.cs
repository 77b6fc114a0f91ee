/*
 * Defines the inspekcija_namirnica request and two small parts that have IsEmpty tests. The
 * request's predavateljZahtjeva and uvozniZakljucak fields use the inspekcija_PredavateljZahtjeva
 * and inspekcija_UvozniZakljucak types declared with inspekcija_pou. They do not use the
 * namirnica-prefixed classes declared here, which have the same shape. The constructor fills all
 * eight fields, with arguments in a different order from the declarations.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace lit.Module.Clients {
	public class inspekcija_namirnica {
		public DateTime datPrispjeca;
		public string carIspostava;
		public string brCarPrijave;
		public inspekcija_PredavateljZahtjeva predavateljZahtjeva;
		public inspekcija_UvozniZakljucak uvozniZakljucak;
		public string mjestoCarIspostave;
		public DateTime datCarPrijave;
		public string smjestajNakonCarinjenja;
		public inspekcija_namirnica(
			 DateTime datPrispjeca,
			 inspekcija_UvozniZakljucak uvozniZakljucak,
			 string carIspostava,
			 string mjestoCarIspostave,
			 string brCarPrijave,
			 DateTime datCarPrijave,
			 string smjestajNakonCarinjenja,
			 inspekcija_PredavateljZahtjeva predavateljZahtjeva
		 ) {
			this.datPrispjeca = datPrispjeca;
			this.uvozniZakljucak = uvozniZakljucak;
			this.carIspostava = carIspostava;
			this.mjestoCarIspostave = mjestoCarIspostave;
			this.brCarPrijave = brCarPrijave;
			this.datCarPrijave = datCarPrijave;
			this.smjestajNakonCarinjenja = smjestajNakonCarinjenja;
			this.predavateljZahtjeva = predavateljZahtjeva;
		}
	}
	/// <summary>
	/// Has the same fields and emptiness rule as inspekcija_PredavateljZahtjeva.
	/// </summary>
	public class inspekcija_namirnicaPredavateljZahtjeva : lit.Module.Generators.IStructEmpty {
		public string ime;
		public string tel;
		public inspekcija_namirnicaPredavateljZahtjeva(string ime, string tel) {
			this.ime = ime;
			this.tel = tel;
		}

		/// <summary>
		/// Returns true only when both ime and tel are null or empty; one filled field is enough to
		/// make it false.
		/// </summary>
		public bool IsEmpty() {
			return string.IsNullOrEmpty(ime) && string.IsNullOrEmpty(tel);
		}
	}
	public class inspekcija_namirnicaUvozniZakljucak : lit.Module.Generators.IStructEmpty {
		public string broj;
		public DateTime datum;
		public inspekcija_namirnicaUvozniZakljucak(string broj, DateTime datum) {
			this.broj = broj;
			this.datum = datum;
		}
		public bool IsEmpty() {
			// datum counts as empty only at DateTime.MinValue, the default for a DateTime never
			// set. So broj null with datum set to a real date returns false.
			return string.IsNullOrEmpty(broj) && DateTime.MinValue == datum;
		}
	}

}
