/*
 * Holds plain records for a producer and for parties attached to a predmet. Each record is a set
 * of public string fields that its constructor fills by position. Only proizvodjac and
 * predmetiPredmetUvoznik implement IStructEmpty, through an IsEmpty that checks every string
 * field; the other records have no such test. predmetiPredmetPrijevoznik nests a
 * predmetiPredmetPrijevoznikVozilo for the vehicle. The opcionalan and obavezan marks are comments
 * only, and no constructor or method here checks them.
 */
namespace lit.Module.Clients {
    public class proizvodjac : lit.Module.Generators.IStructEmpty {
        public string naziv;       //: opcionalan
        public string mbr;         //: opcionalan
        public string oib;         //: obavezan
        public string adresa;      //: opcionalan
        public string drzava;      //: opcionalan
        public string tel;        //: opcionalan
        public string fax;         //: opcionalan
        /// <summary>
        /// The parameterless constructor leaves every field null, and IsEmpty then returns true.
        /// </summary>
        public proizvodjac() { }
        /// <summary>
        /// Each argument goes to the field of the same name, and null is stored as given.
        /// </summary>
        public proizvodjac(string naziv, string mbr, string oib, string adresa, string drzava, string tel, string fax) {
            this.naziv = naziv;
            this.mbr = mbr;
            this.oib = oib;
            this.adresa = adresa;
            this.drzava = drzava;
            this.tel = tel;
            this.fax = fax;
        }
        public bool IsEmpty() {
            // The check stops at the first field that has text, so a record with only oib set, or
            // only fax set, returns false. Text of only spaces counts as content, because
            // IsNullOrEmpty does not trim.
            return string.IsNullOrEmpty(naziv) // : opcionalan
                && string.IsNullOrEmpty(mbr)   // : opcionalan
                && string.IsNullOrEmpty(oib)   // : obavezan
                && string.IsNullOrEmpty(adresa)// : opcionalan
                && string.IsNullOrEmpty(drzava)// : opcionalan
                && string.IsNullOrEmpty(tel)  // : opcionalan
                && string.IsNullOrEmpty(fax)  // : opcionalan
            ;
        }
    }
    /// <summary>
    /// Has the same fields as proizvodjac plus kontaktOsoba. There is no parameterless constructor,
    /// so every instance comes from the eight-argument one.
    /// </summary>
    public class predmetiPredmetUvoznik : lit.Module.Generators.IStructEmpty {
        public string naziv;       //: opcionalan
        public string mbr;         //: opcionalan
        public string oib;         //: obavezan
        public string adresa;      //: opcionalan
        public string drzava;      //: opcionalan
        public string tel;         //: opcionalan
        public string fax;         //: opcionalan
        public string kontaktOsoba;//: opcionalan
        public predmetiPredmetUvoznik(string naziv, string mbr, string oib, string adresa, string drzava, string tel, string fax, string kontaktOsoba) {
            this.naziv = naziv;
            this.mbr = mbr;
            this.oib = oib;
            this.adresa = adresa;
            this.drzava = drzava;
            this.tel = tel;
            this.fax = fax;
            this.kontaktOsoba = kontaktOsoba;
        }
        public bool IsEmpty() {
            // kontaktOsoba is part of the emptiness test as well, so a record with only a contact
            // person set is not empty.
            return string.IsNullOrEmpty(naziv) // : opcionalan
                && string.IsNullOrEmpty(mbr)   // : opcionalan
                && string.IsNullOrEmpty(oib)   // : obavezan
                && string.IsNullOrEmpty(adresa)// : opcionalan
                && string.IsNullOrEmpty(drzava)// : opcionalan
                && string.IsNullOrEmpty(tel)   // : opcionalan
                && string.IsNullOrEmpty(fax)   // : opcionalan
                && string.IsNullOrEmpty(kontaktOsoba)//: opcionalan
            ;
        }
    }
    /// <summary>
    /// Has no IsEmpty, unlike the producer and Uvoznik records, so it cannot be passed where an
    /// IStructEmpty is expected.
    /// </summary>
    public class predmetiPredmetKorisnik {
        public string naziv;       //: opcionalan
        public string mbr;         //: opcionalan
        public string oib;         //: obavezan
        public string drzava;      //: opcionalan
        public string adresa;      //: opcionalan
        public string tel;         //: opcionalan
        public string fax;         //: opcionalan
        /// <summary>
        /// The fields are declared with drzava before adresa, but the constructor takes adresa
        /// fourth and drzava fifth. Callers must follow the parameter order, not the field order.
        /// </summary>
        public predmetiPredmetKorisnik(string naziv, string mbr, string oib, string adresa, string drzava, string tel, string fax) {
            this.naziv = naziv;
            this.mbr = mbr;
            this.oib = oib;
            this.adresa = adresa;
            this.drzava = drzava;
            this.tel = tel;
            this.fax = fax;
        }
    }

    public class predmetiPredmetIsporucitelj {
        public string naziv;       //: opcionalan
        public string mbr;         //: opcionalan
        public string oib;         //: obavezan
        public string drzava;      //: opcionalan
        public string adresa;      //: opcionalan
        public string tel;         //: opcionalan
        public string fax;         //: opcionalan
        public string brRacuna;    //: opcionalan
        /// <summary>
        /// brRacuna comes last; the first seven arguments have the same order as the other party
        /// records, adresa before drzava.
        /// </summary>
        public predmetiPredmetIsporucitelj(string naziv, string mbr, string oib, string adresa, string drzava, string tel, string fax, string brRacuna) {
            this.naziv = naziv;
            this.mbr = mbr;
            this.oib = oib;
            this.adresa = adresa;
            this.drzava = drzava;
            this.tel = tel;
            this.fax = fax;
            this.brRacuna = brRacuna;
        }
    }

    public class predmetiPredmetPrijevoznik {
        public string naziv;       //: opcionalan
        public string mbr;         //: opcionalan
        public string oib;         //: obavezan
        public string drzava;      //: opcionalan
        public string adresa;      //: opcionalan
        public string tel;         //: opcionalan
        public string fax;         //: opcionalan
        public string brPutneIsprave;//:opcionalan
        /// <summary>
        /// The nested vehicle record is stored by reference as given and may be null, since the
        /// constructor does not check it.
        /// </summary>
        public predmetiPredmetPrijevoznikVozilo vozilo;
        public string imePrezimeVozaca;//:opcionalan
        /// <summary>
        /// vozilo sits between brPutneIsprave and imePrezimeVozaca in the argument list, after the
        /// seven shared party fields.
        /// </summary>
        public predmetiPredmetPrijevoznik(string naziv, string mbr, string oib, string adresa, string drzava, string tel, string fax, string brPutneIsprave, predmetiPredmetPrijevoznikVozilo vozilo, string imePrezimeVozaca) {
            this.naziv = naziv;
            this.mbr = mbr;
            this.oib = oib;
            this.adresa = adresa;
            this.drzava = drzava;
            this.tel = tel;
            this.fax = fax;
            this.brPutneIsprave = brPutneIsprave;
            this.vozilo = vozilo;
            this.imePrezimeVozaca = imePrezimeVozaca;
        }
    }
    /// <summary>
    /// vrsta and regOznaka are set by the constructor without any check.
    /// </summary>
    public class predmetiPredmetPrijevoznikVozilo {
        public string vrsta;
        public string regOznaka;
        public predmetiPredmetPrijevoznikVozilo(string vrsta, string regOznaka) {
            this.vrsta = vrsta;
            this.regOznaka = regOznaka;
        }
    }
    public class predmetiPredmetSpediter {
        public string naziv;       //: opcionalan
        public string mbr;         //: opcionalan
        public string oib;         //: obavezan
        public string drzava;      //: opcionalan
        public string adresa;      //: opcionalan
        public string tel;         //: opcionalan
        public string fax;         //: opcionalan
        /// <summary>
        /// Takes the same seven arguments in the same order as predmetiPredmetKorisnik.
        /// </summary>
        public predmetiPredmetSpediter(string naziv, string mbr, string oib, string adresa, string drzava, string tel, string fax) {
            this.naziv = naziv;
            this.mbr = mbr;
            this.oib = oib;
            this.adresa = adresa;
            this.drzava = drzava;
            this.tel = tel;
            this.fax = fax;
        }
    }


}
