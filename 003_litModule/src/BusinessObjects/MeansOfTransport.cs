/*
 * Defines a persistent code-list entry for a means of transport, shown under the CodeList
 * navigation group. Each entry keeps a two-character code, a required link to a transport mode
 * record, and free-text description and note fields. The calculated DisplayName joins code and
 * description for display.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;
using System.Linq;
using lit.Module.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

namespace lit.Module.BusinessObjects {
    [NavigationItem("CodeList")]
    [ImageName("delivery-truck-2")]
    [DefaultClassOptions]
    public class MeansOfTransport : BaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://go.devexpress.com/Documentation/114145).
        public MeansOfTransport(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
            // Place here your initialization code.
        }
        /// <summary>
        /// Size(2) limits the database column to two characters, and the required-field rule blocks
        /// saving while Code is null or empty.
        /// </summary>
        [XafDisplayName("Code"), ToolTip("Transport mean code"), Size(2), RuleRequiredField(DefaultContexts.Save)]
        public string Code {
            get { return _Code; }
            set { SetPropertyValue(nameof(Code), ref _Code, value); }
        }

        /// <summary>
        /// Reference to the transport mode record; saving fails validation while it is unset.
        /// </summary>
        [XafDisplayName("TransportMode"), ToolTip("Transport mode "), RuleRequiredField(DefaultContexts.Save)]
        public RDTransportMode TransportMode {
            get { return _TransportMode; }
            set { SetPropertyValue<RDTransportMode>(nameof(TransportMode), ref _TransportMode, value); }
        }

        [XafDisplayName("Description"), ToolTip("Description of transport mean .")]
        public string Description {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }


        [XafDisplayName("Note"), ToolTip("Additional notes.")]
        public string Note {
            get { return _Note; }
            set { SetPropertyValue(nameof(Note), ref _Note, value); }
        }

        private string _Code;

        private RDTransportMode _TransportMode;

        private string _Description;

        private string _Note;

        /// <summary>
        /// Not stored: EvaluateAlias computes it from the alias expression, so Code "AB" with
        /// Description "Sample" gives "AB - Sample".
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(Code,' - ',Description)")]
        public string DisplayName {
            get {
                return (string)EvaluateAlias("DisplayName");
            }
        }
    }
}
