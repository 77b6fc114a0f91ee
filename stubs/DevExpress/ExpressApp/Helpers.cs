// Stand-in for the DevExpress application framework (XAF): helpers of the host that read the
// business classes' attributes and evaluate criteria with the data-layer stand-in.
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.ExpressApp.DC;
using DevExpress.Persistent.Base;

namespace DevExpress.ExpressApp
{
    public enum MasterDetailMode { ListViewOnly, ListViewAndDetailView }

    static class Attr
    {
        internal static Attribute Find(MemberInfo m, string typeName) => m?.GetCustomAttributes(true).OfType<Attribute>().FirstOrDefault(a => a.GetType().Name == typeName);
        internal static bool Visible(PropertyInfo p, bool inList) => inList
            ? p.GetCustomAttribute<VisibleInListViewAttribute>(true)?.Value ?? true
            : p.GetCustomAttribute<VisibleInDetailViewAttribute>(true)?.Value ?? true;
        internal static string ModelDefault(MemberInfo m, string property) => m?.GetCustomAttributes<DevExpress.ExpressApp.Model.ModelDefaultAttribute>(true).Where(a => a.PropertyName == property).Select(a => a.PropertyValue).FirstOrDefault();
        internal static string Caption(MemberInfo m) => m?.GetCustomAttribute<DisplayNameAttribute>(true)?.DisplayName;
        /// <summary>Navigation group of a business class, or null when it is not offered.</summary>
        internal static string NavigationGroup(Type t)
        {
            var n = t.GetCustomAttribute<NavigationItemAttribute>(false);
            if (n != null) return n.IsNavigationItem ? n.GroupName ?? "Default" : null;
            return t.IsDefined(typeof(DefaultClassOptionsAttribute), false) ? "Default" : null;
        }
    }

    static class ObjectSpaces
    {
        /// <summary>An XPO class; [NonPersistent] on a base class does not make its descendants non-persistent.</summary>
        internal static bool IsPersistent(Type t) => typeof(DevExpress.Xpo.PersistentBase).IsAssignableFrom(t) && (t.IsAbstract || !t.IsDefined(typeof(DevExpress.Xpo.NonPersistentAttribute), false));
        internal static bool Fits(object o, string criteria) => Fits(o, CriteriaOperator.Parse(criteria));
        internal static bool Fits(object o, CriteriaOperator criteria) => new ExpressionEvaluator(criteria).Fit(o);
        internal static object Evaluate(object o, string expression) => new ExpressionEvaluator(CriteriaOperator.Parse(expression)).Evaluate(o);
        /// <summary>Display text of an object: its default property, else its own ToString() (not the type name, with or without the key), else its first text property.</summary>
        internal static string Text(object o)
        {
            if (o == null) return "";
            var m = XafTypesInfo.Instance.FindTypeInfo(o.GetType())?.DefaultMember;
            if (m != null) return Convert.ToString(m.GetValue(o));
            var s = o.ToString();
            if (!(s ?? "").StartsWith(o.GetType().FullName) && s != o.GetType().Name) return s;
            var p = Members.Visible(o.GetType(), true).FirstOrDefault(x => x.PropertyType == typeof(string));
            return p != null ? (string)p.GetValue(o) : s;
        }
    }
}
