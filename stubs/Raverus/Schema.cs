// Stand-in for the Raverus.FiskalizacijaDEV fiscalisation library (not served): the invoice request
// types the code fills (Controllers/Sales/Fiscalisation.cs), with the members it sets.
using System.Collections.Generic;

namespace Raverus.FiskalizacijaDEV.Schema
{
    public class RacunType
    {
        public string Oib { get; set; }
        public bool USustPdv { get; set; }
        public string DatVrijeme { get; set; }
        public OznakaSlijednostiType OznSlijed { get; set; }
        public BrojRacunaType BrRac { get; set; }
        public List<PorezType> Pdv { get; set; }
        public List<PorezType> Pnp { get; set; }
        public string IznosOslobPdv { get; set; }
        public string IznosMarza { get; set; }
        public string IznosNePodlOpor { get; set; }
        public List<NaknadaType> Naknade { get; set; }
        public string IznosUkupno { get; set; }
        public NacinPlacanjaType NacinPlac { get; set; }
        public string OibOper { get; set; }
        public string ZastKod { get; set; }
        public bool NakDost { get; set; }
        public string ParagonBrRac { get; set; }
        public string SpecNamj { get; set; }
        public string OibPrimateljaRacuna { get; set; }
    }

    public class BrojRacunaType
    {
        public string BrOznRac { get; set; }
        public string OznPosPr { get; set; }
        public string OznNapUr { get; set; }
    }

    public class PorezType
    {
        public string Stopa { get; set; }
        public string Osnovica { get; set; }
        public string Iznos { get; set; }
    }

    public class NaknadaType
    {
        public string NazivN { get; set; }
        public string IznosN { get; set; }
    }

    public enum NacinPlacanjaType { G, K, C, T, O }

    public enum OznakaSlijednostiType { P, N }
}
