/*
 * Defines the data for an inspekcija_iiz request. It has scalar fields plus the nested
 * inspekcija_Dozvola and inspekcija_GranicniPrijelaz records declared with inspekcija_otrova, and
 * an inspekcija_iizBrOznaka pair. The constructor fills every field except kategorijskaOznaka and
 * brTovarnogLista, which stay null until set directly.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace lit.Module.Clients {
	public class inspekcija_iiz {
		public inspekcija_Dozvola dozvola;
		public string tipPrometa;
		public inspekcija_GranicniPrijelaz granicniPrijelaz;
		public DateTime datPrispjeca;
		public string putniPravac;
		public string transportniIndexZracenja;
		public inspekcija_iizBrOznaka brOznaka;
		public DateTime datCarPrijave;
		public DateTime datumSatPocetkaPrijevoza;
		public string kategorijskaOznaka;
		public string brTovarnogLista;
		/// <summary>
		/// The argument order differs from the field order. DateTime arguments are stored
		/// unchecked, so an unset date arrives as DateTime.MinValue.
		/// </summary>
		public inspekcija_iiz(DateTime datPrispjeca,
			inspekcija_GranicniPrijelaz granicniPrijelaz,
			inspekcija_iizBrOznaka brOznaka,
			DateTime datCarPrijave,
			inspekcija_Dozvola dozvola,
			String tipPrometa,
			string putniPravac,
			string transportniIndexZracenja,
			DateTime datumSatPocetkaPrijevoza
		) {
			this.datPrispjeca = datPrispjeca;
			this.granicniPrijelaz = granicniPrijelaz;
			this.brOznaka = brOznaka;
			this.datCarPrijave = datCarPrijave;

			this.dozvola = dozvola;
			this.tipPrometa = tipPrometa;
			this.putniPravac = putniPravac;
			this.transportniIndexZracenja = transportniIndexZracenja;
			this.datumSatPocetkaPrijevoza = datumSatPocetkaPrijevoza;
		}
	}

	/// <summary>
	/// Holds the tovarniList and carinskaPrijava numbers, both stored as given.
	/// </summary>
	public class inspekcija_iizBrOznaka {
		public string tovarniList;
		public string carinskaPrijava;
		public inspekcija_iizBrOznaka(string tovarniList, string carinskaPrijava) {
			this.tovarniList = tovarniList;
			this.carinskaPrijava = carinskaPrijava;
		}
	}
}
