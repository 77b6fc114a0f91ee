/*
 * Defines the inspekcija_pou request and the shared parts inspekcija_PredavateljZahtjeva and
 * inspekcija_UvozniZakljucak. inspekcija_namirnica also uses both parts, and inspekcija_otrova
 * uses the first. The request has the same fields and constructor signature as
 * inspekcija_namirnica. Both parts implement IStructEmpty, and IsEmpty is true only when every
 * field still holds its empty value.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace lit.Module.Clients {
	public class inspekcija_pou {
		public DateTime datPrispjeca;
		public string carIspostava;
		public string brCarPrijave;
		public inspekcija_PredavateljZahtjeva predavateljZahtjeva;
		public inspekcija_UvozniZakljucak uvozniZakljucak;
		public string mjestoCarIspostave;
		public DateTime datCarPrijave;
		public string smjestajNakonCarinjenja;
		/// <summary>
		/// The parameter order differs from the field order: uvozniZakljucak comes second and
		/// predavateljZahtjeva last, with no null checks.
		/// </summary>
		public inspekcija_pou(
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
	public class inspekcija_PredavateljZahtjeva : lit.Module.Generators.IStructEmpty {
		public string ime;
		public string tel;
		public inspekcija_PredavateljZahtjeva(string ime, string tel) {
			this.ime = ime;
			this.tel = tel;
		}
		/// <summary>
		/// For example, ime "" with tel null returns true, while ime null with tel set returns
		/// false.
		/// </summary>
		public bool IsEmpty() {
			return string.IsNullOrEmpty(ime) && string.IsNullOrEmpty(tel);
		}
	}
	public class inspekcija_UvozniZakljucak : lit.Module.Generators.IStructEmpty {
		public string broj;
		public DateTime datum;
		public inspekcija_UvozniZakljucak(string broj, DateTime datum) {
			this.broj = broj;
			this.datum = datum;
		}
		/// <summary>
		/// For example, broj "" with default(DateTime) returns true, while broj "" with any later
		/// date returns false.
		/// </summary>
		public bool IsEmpty() {
			return string.IsNullOrEmpty(broj) && DateTime.MinValue == datum;
		}
	}


}
