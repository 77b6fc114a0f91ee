using static lit.Module.Generators.NCTS.NCTSFunctions;

namespace lit.Module.Generators.NCTS
{
    struct IncidentType01
    {
        /// <summary>
        /// Oznaku incidenta koja pomaže identifikaciju i kategorizaciju incidenta.
        /// </summary>
        public string Code;
        /// <summary>
        /// Slobodan tekst koji opisuje dogadjaj.
        /// </summary>
        public string Text;
        /// <summary>
        /// Jedinstveni dokument potvrde o podnetom izveštaju o incidentu.
        /// </summary>
        public EndorsementType01 Endorsement;
        /// <summary>
        /// Lokacija na kojoj se dogadjaj desio.
        /// </summary>
        public LocationType01 Location;
        /// <summary>
        /// Oprema u tranzitu.
        /// </summary>
        public TransportEquipmentType01_03_06[] TransportEquipment;
        /// <summary>
        /// Podaci o pretovaru.
        /// </summary>
        public TranshipmentType01 Transhipment;

        /// <summary>
        /// Holds one incident. All fields are assigned as passed. The TransportEquipment array is
        /// kept by reference, and a null array stays null. There is no IsEmpty on this struct, so
        /// callers cannot test the incident as a whole. They must check parts such as Endorsement,
        /// Location or Transhipment, which do have IsEmpty.
        /// </summary>
        public IncidentType01(string code, string text, EndorsementType01 endorsement, LocationType01 location, TransportEquipmentType01_03_06[] transportEquipment, TranshipmentType01 transhipment)
        {
            Code = code;
            Text = text;
            Endorsement = endorsement;
            Location = location;
            TransportEquipment = transportEquipment;
            Transhipment = transhipment;
        }
    }
}
