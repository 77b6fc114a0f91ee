using DevExpress.Xpo;
using System;

namespace lit.Module.Generators.NCTS
{
    struct UnloadingRemarkType : IStructEmpty
    {
        /// <summary>
        /// Brojčana poljačica koja pokazuje da je informacija o robi slaže sa informacijama koje se nalaze u tranzitnoj deklaraciji.
        /// </summary>
        public bool Conform;
        /// <summary>
        /// Brojčana poljačica koja pokazuje da je istovar gotov.
        /// </summary>
        public bool UnloadingCompletion;
        /// <summary>
        /// Datum i vreme istovara.
        /// </summary>
        public DateTime UnloadingDate;
        /// <summary>
        /// Brojčana poljačica koja pokazuje da pakovanje i oprema izdaju robu stranama za vreme istovara.
        /// </summary>
        public bool HasSeals;
        /// <summary>
        /// 1- Prisustvo znakova i oznaka potvrđuje uspešno čuvanje vozila i tovarnog prostora za vreme tranzita.
        /// <para>2- Prisustvo znakova i oznaka ne potvrđuje uspešno čuvanje vozila i tovarnog prostora za vreme tranzita.</para>
        /// </summary>
        public bool StateOfSeals;
        /// <summary>
        /// Slobodan tekst koji se odnosi na uslove pod kojima se vrši istovar, u skladu sa kojim specifične režime EXPORT, NCTS ili CUS-TAS 
        /// mogu zahtevati u odgovarajućem NCTS čitaču.
        /// </summary>
        public string UnloadingRemark;

        /// <summary>
        /// Stores the values as passed. StateOfSeals is a bool, so the two outcomes in its field
        /// comment map to true and false.
        /// </summary>
        public UnloadingRemarkType(bool conform, bool unloadingCompletion, DateTime unloadingDate, bool hasSeals, bool stateOfSeals, string unloadingRemark)
        {
            Conform = conform;
            UnloadingCompletion = unloadingCompletion;
            UnloadingDate = unloadingDate;
            HasSeals = hasSeals;
            StateOfSeals = stateOfSeals;
            UnloadingRemark = unloadingRemark;
        }

        public bool IsEmpty()
        {
            // The remark uses IsNullOrEmpty, not IsNullOrWhiteSpace as the other records do, so a
            // remark of only spaces makes this non-empty. UnloadingDate counts as unset only at
            // DateTime.MinValue. Any true flag makes the record non-empty, so a "not conform"
            // result with no other data is indistinguishable from a missing one.
            return !Conform && !UnloadingCompletion && UnloadingDate == DateTime.MinValue && !HasSeals && !StateOfSeals && string.IsNullOrEmpty(UnloadingRemark);
        }
    }
}
