/*
 * Defines the inspekcija_otrova request and two small records, inspekcija_Dozvola and
 * inspekcija_GranicniPrijelaz, which inspekcija_iiz also uses. The request keeps its import
 * decision as two flat fields, brUvoznogZakljucka and datUvoznogZakljucka, not as an
 * inspekcija_UvozniZakljucak. Its submitter is an inspekcija_PredavateljZahtjeva. None of the
 * types here implement IStructEmpty, and no constructor checks its arguments.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace lit.Module.Clients {
	public class inspekcija_otrova {
		public inspekcija_Dozvola dozvola;
		public string tipPrometa;
		public DateTime datPrispjeca;
		public inspekcija_GranicniPrijelaz granicniPrijelaz;
		public string putniPravac;
		public string brCarPrijave;
		public string brUvoznogZakljucka;
		public DateTime datCarPrijave;
		public DateTime datUvoznogZakljucka;
		public inspekcija_PredavateljZahtjeva predavateljZahtjeva;
		public DateTime datumSatPocetkaPrijevoza;
		/// <summary>
		/// All eleven fields are set. The parameters follow a different order from the
		/// declarations, so positional calls must match this list.
		/// </summary>
		public inspekcija_otrova(DateTime datPrispjeca,
			inspekcija_GranicniPrijelaz granicniPrijelaz,
			string brUvoznogZakljucka,
			DateTime datUvoznogZakljucka,
			string brCarPrijave,
			DateTime datCarPrijave,
			inspekcija_Dozvola dozvola,
			string tipPrometa,
			string putniPravac,
			DateTime datumSatPocetkaPrijevoza,
			inspekcija_PredavateljZahtjeva predavateljZahtjeva
		) {
			this.datPrispjeca = datPrispjeca;
			this.granicniPrijelaz = granicniPrijelaz;
			this.brUvoznogZakljucka = brUvoznogZakljucka;
			this.datUvoznogZakljucka = datUvoznogZakljucka;
			this.brCarPrijave = brCarPrijave;
			this.datCarPrijave = datCarPrijave;
			this.dozvola = dozvola;
			this.tipPrometa = tipPrometa;
			this.putniPravac = putniPravac;
			this.datumSatPocetkaPrijevoza = datumSatPocetkaPrijevoza;
			this.predavateljZahtjeva = predavateljZahtjeva;
		}
	}

	/// <summary>
	/// Holds klasOznaka and urBroj, both stored as given.
	/// </summary>
	public class inspekcija_Dozvola {
		public string klasOznaka;
		public string urBroj;
		public inspekcija_Dozvola(string klasOznaka, string urBroj) {
			this.klasOznaka = klasOznaka;
			this.urBroj = urBroj;
		}
	}
	/// <summary>
	/// Holds the ulazni and izlazni values, both stored as given.
	/// </summary>
	public class inspekcija_GranicniPrijelaz {
		public string ulazni;
		public string izlazni;
		public inspekcija_GranicniPrijelaz(string ulazni, string izlazni) {
			this.ulazni = ulazni;
			this.izlazni = izlazni;
		}
	}
}
