/*
 * Defines a persistent code-list record for units of measure holding a three-character code, a
 * two-character code, a name and a description. None of the fields is required, and DisplayName,
 * built from a3Code and Name, is the text shown for a unit in lookups.
 */
using DevExpress.ExpressApp.DC;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Xpo;
using System.ComponentModel;
using System.Linq;
using lit.Module.Validation;
using DevExpress.ExpressApp.ConditionalAppearance;
using DevExpress.Data.Filtering;
using DevExpress.Persistent.Validation;
using DevExpress.Persistent.BaseImpl;

namespace lit.Module.BusinessObjects {
    [NavigationItem("CodeList")]
    [DefaultProperty("DisplayName")]
    [ImageName("big-ruler")]
    public class UnitsOfMeasure: BaseObject { // Inherit from a different class to provide a custom primary key, concurrency and deletion behavior, etc. (https://go.devexpress.com/Documentation/114145).
        public UnitsOfMeasure(Session session)
            : base(session) {
        }
        public override void AfterConstruction() {
            base.AfterConstruction();
        }

        


        /// <summary>
        /// Computed through EvaluateAlias, not stored; a3Code "ABC" with Name "Sample" gives "ABC -
        /// Sample". It is hidden in list views but still serves as the default property.
        /// </summary>
        [VisibleInListView(false)]
        [PersistentAlias("concat(a3Code,' - ',Name)")]
        public string DisplayName {
            get {
                return (string)EvaluateAlias("DisplayName");
            }
        }

        /// <summary>
        /// Size(3) limits the column to three characters.
        /// </summary>
        [Size(3), XafDisplayName("a3 code"), ToolTip("3 character code")]
        public string a3Code { 
                get { return _a3Code; }
                set { SetPropertyValue(nameof(a3Code), ref _a3Code, value); }
        }

        /// <summary>
        /// Kept as a string of at most two characters, so a code such as "05" keeps its leading
        /// zero.
        /// </summary>
        [Size(2), XafDisplayName("n2 code"), ToolTip("2 digits code ")]
        public string n2Code {
            get { return _n2Code; }
            set { SetPropertyValue(nameof(n2Code), ref _n2Code, value); }
        }

        [XafDisplayName("Name"), ToolTip("Name of unit of measure")]
        public string Name {
            get { return _Name; }
            set { SetPropertyValue(nameof(Name), ref _Name, value); }
        }

        [XafDisplayName("Name"), ToolTip("Description of unit of measure")]
        public string Description {
            get { return _Description; }
            set { SetPropertyValue(nameof(Description), ref _Description, value); }
        }

     
        private string _a3Code;
        private string _n2Code;
        private string _Name;
        private string _Description;


    }
}
