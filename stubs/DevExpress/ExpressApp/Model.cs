// Stand-in for the DevExpress application framework (XAF): the application model as a plain
// in-memory tree of the model interfaces the code declares. A node is an object that implements
// its interface and the interfaces registered as its extensions (the class is made at run time);
// child nodes come from node-typed properties and generators; values are kept per node and can be
// overridden by a model differences file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Xml.Linq;
using DevExpress.ExpressApp.Model.Core;

namespace DevExpress.ExpressApp.Model
{
    public interface IModelNode
    {
        IModelNode GetNode(string id);
        IModelNode GetNode(int index);
        T AddNode<T>(string id) where T : IModelNode;
        IModelApplication Application { get; }
        int? Index { get; set; }
        int NodeCount { get; }
    }
    public interface IModelApplication : IModelNode { }
    public interface IModelView : IModelNode { string Id { get; set; } }
    public interface IModelViewItem : IModelNode { string Id { get; set; } }
    public interface IModelMemberViewItem : IModelViewItem { string PropertyName { get; set; } }

    /// <summary>Names the generator that fills a node when it is created.</summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Property)]
    public class ModelNodesGeneratorAttribute : Attribute
    {
        public ModelNodesGeneratorAttribute(Type generatorType) { GeneratorType = generatorType; }
        public Type GeneratorType { get; }
    }

    public class ModelInterfaceExtenders
    {
        internal readonly List<KeyValuePair<Type, Type>> Items = new List<KeyValuePair<Type, Type>>();
        public void Add<TTargetNode, TExtension>() => Add(typeof(TTargetNode), typeof(TExtension));
        public void Add(Type target, Type extension) => Items.Add(new KeyValuePair<Type, Type>(target, extension));
        internal IEnumerable<Type> For(Type nodeType) => Items.Where(p => p.Key.IsAssignableFrom(nodeType)).Select(p => p.Value);
    }
}

namespace DevExpress.ExpressApp.Model.Core
{
    using DevExpress.ExpressApp.Model;

    public abstract class ModelNodeBase : IModelNode
    {
        internal ModelNodeBase ParentNode;
        internal ModelContext Context;
        internal Type NodeType;
        readonly List<ModelNodeBase> children = new List<ModelNodeBase>();
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public string Id { get => GetValue("Id") as string; set => SetValue("Id", value); }
        public int? Index { get; set; }
        public int NodeCount => children.Count;
        public IModelApplication Application => ParentNode == null ? (IModelApplication)(object)this : ParentNode.Application;
        public IModelNode GetNode(int index) => index >= 0 && index < children.Count ? children[index] : null;
        public IModelNode GetNode(string id)
        {
            var c = children.FirstOrDefault(n => n.Id == id);
            if (c != null) return c;
            var p = Interfaces.SelectMany(i => i.GetProperties()).FirstOrDefault(x => x.Name == id && typeof(IModelNode).IsAssignableFrom(x.PropertyType));
            return p == null ? null : Child(p.Name, p.PropertyType, p);
        }
        public T AddNode<T>(string id) where T : IModelNode => (T)(object)Add(id, typeof(T));
        internal IEnumerable<Type> Interfaces => GetType().GetInterfaces();
        internal ModelNodeBase Add(string id, Type type)
        {
            var n = ModelNodes.Make(type, Context, this);
            n.Id = id;
            children.Add(n);
            n.Generate(null);
            return n;
        }
        internal ModelNodeBase Child(string id, Type type, PropertyInfo member)
        {
            var c = children.FirstOrDefault(n => n.Id == id);
            if (c == null) { c = Add(id, type); c.Generate(member); }
            return c;
        }
        void Generate(PropertyInfo member)
        {
            var attr = (ModelNodesGeneratorAttribute)(member?.GetCustomAttribute(typeof(ModelNodesGeneratorAttribute)) ?? NodeType.GetCustomAttribute(typeof(ModelNodesGeneratorAttribute)));
            if (attr == null || generated) return;
            generated = true;
            var g = (ModelNodesGeneratorBase)Activator.CreateInstance(attr.GeneratorType);
            g.Generate((ModelNode)this);
            foreach (var u in Context.Updaters.For(attr.GeneratorType)) u.UpdateNode((ModelNode)this);
        }
        bool generated;
        public object GetValue(string name) => values.TryGetValue(name, out var v) ? v : null;
        public void SetValue(string name, object value) => values[name] = value;
        // Called by the generated interface implementations.
        protected object Get(string name, Type type)
        {
            if (typeof(IModelNode).IsAssignableFrom(type))
            {
                if (values.TryGetValue(name, out var r)) return r;
                var p = Interfaces.SelectMany(i => i.GetProperties()).First(x => x.Name == name);
                return p.CanWrite ? null : Child(name, type, p);
            }
            if (values.TryGetValue(name, out var v)) return v;
            // An unset value comes only from a [DefaultValue] attribute on the interface property,
            // else null or the type's zero value; this stub ignores the value calculators
            // ([ModelValueCalculator]) that XAF also uses to compute unset model values.
            var dv = Interfaces.SelectMany(i => i.GetProperties()).Where(x => x.Name == name).Select(x => x.GetCustomAttribute<DefaultValueAttribute>()).FirstOrDefault(a => a != null);
            if (dv != null) return dv.Value;
            return type.IsValueType ? Activator.CreateInstance(type) : null;
        }
        protected void Set(string name, object value) => values[name] = value;
        internal IEnumerable<ModelNodeBase> Children => children;
        /// <summary>Applies an element of the differences file: attributes are values, elements are child nodes by Id.</summary>
        internal void Apply(XElement e)
        {
            foreach (var a in e.Attributes().Where(a => a.Name.LocalName != "Id"))
            {
                var p = Interfaces.SelectMany(i => i.GetProperties()).FirstOrDefault(x => x.Name == a.Name.LocalName);
                var t = p == null ? typeof(string) : Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                values[a.Name.LocalName] = t.IsEnum ? Enum.Parse(t, a.Value) : typeof(IModelNode).IsAssignableFrom(t) ? (object)GetNode(a.Value) ?? ParentNode?.GetNode(a.Value) : Convert.ChangeType(a.Value, t, System.Globalization.CultureInfo.InvariantCulture);
            }
            foreach (var c in e.Elements())
            {
                var id = (string)c.Attribute("Id") ?? c.Name.LocalName;
                var n = (ModelNodeBase)GetNode(id) ?? Add(id, ModelNodes.ElementType(this) ?? typeof(IModelNode));
                n.Apply(c);
            }
        }
    }

    public class ModelNode : ModelNodeBase { }

    public abstract class ModelNodesGeneratorBase
    {
        internal void Generate(ModelNode node) => GenerateNodesCore(node);
        protected abstract void GenerateNodesCore(ModelNode node);
    }

    public abstract class ModelNodesGeneratorUpdater
    {
        internal abstract Type GeneratorType { get; }
        public abstract void UpdateNode(ModelNode node);
    }
    public abstract class ModelNodesGeneratorUpdater<TGenerator> : ModelNodesGeneratorUpdater where TGenerator : ModelNodesGeneratorBase
    {
        internal override Type GeneratorType => typeof(TGenerator);
    }

    public class ModelNodesGeneratorUpdaters
    {
        readonly List<ModelNodesGeneratorUpdater> items = new List<ModelNodesGeneratorUpdater>();
        public void Add(ModelNodesGeneratorUpdater updater) => items.Add(updater);
        internal IEnumerable<ModelNodesGeneratorUpdater> For(Type generator) => items.Where(u => u.GeneratorType == generator);
    }

    internal class ModelContext
    {
        public ModelInterfaceExtenders Extenders;
        public ModelNodesGeneratorUpdaters Updaters;
    }

    public static class ModelNodes
    {
        static readonly Dictionary<string, Type> made = new Dictionary<string, Type>();
        static ModuleBuilder module;
        /// <summary>The model of the last application set up (read by CaptionHelper).</summary>
        public static ModelNodeBase Current { get; private set; }

        internal static IModelApplication CreateApplication(ModelInterfaceExtenders extenders, ModelNodesGeneratorUpdaters updaters, string differencesFile)
        {
            var root = Make(typeof(IModelApplication), new ModelContext { Extenders = extenders, Updaters = updaters }, null);
            root.Id = "Application";
            if (differencesFile != null && System.IO.File.Exists(differencesFile)) root.Apply(XDocument.Load(differencesFile).Root);
            Current = root;
            return (IModelApplication)(object)root;
        }
        /// <summary>A detached node (view models and view item models).</summary>
        public static T Create<T>(string id, ModelNodeBase parent) where T : IModelNode
        {
            var n = Make(typeof(T), parent?.Context ?? new ModelContext { Extenders = new ModelInterfaceExtenders(), Updaters = new ModelNodesGeneratorUpdaters() }, parent);
            n.Id = id;
            return (T)(object)n;
        }
        internal static Type ElementType(ModelNodeBase n) => n.Interfaces.SelectMany(i => i.GetInterfaces().Append(i))
            .Where(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)).Select(i => i.GetGenericArguments()[0]).FirstOrDefault(t => typeof(IModelNode).IsAssignableFrom(t));

        internal static ModelNodeBase Make(Type nodeType, ModelContext context, ModelNodeBase parent)
        {
            var ifaces = new[] { nodeType }.Concat(context.Extenders.For(nodeType)).Where(t => t.IsInterface).Distinct().ToArray();
            var n = (ModelNodeBase)Activator.CreateInstance(TypeFor(ifaces));
            n.NodeType = nodeType; n.Context = context; n.ParentNode = parent;
            return n;
        }

        static Type TypeFor(Type[] ifaces)
        {
            var key = string.Join("|", ifaces.Select(i => i.AssemblyQualifiedName));
            lock (made)
            {
                if (made.TryGetValue(key, out var t)) return t;
                if (module == null) module = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("ModelNodes"), AssemblyBuilderAccess.Run).DefineDynamicModule("ModelNodes");
                var tb = module.DefineType("ModelNode" + made.Count, TypeAttributes.Public | TypeAttributes.Class, typeof(ModelNode));
                var all = ifaces.SelectMany(i => i.GetInterfaces().Append(i)).Distinct().ToList();
                foreach (var i in all) tb.AddInterfaceImplementation(i);
                var get = typeof(ModelNodeBase).GetMethod("Get", BindingFlags.NonPublic | BindingFlags.Instance);
                var set = typeof(ModelNodeBase).GetMethod("Set", BindingFlags.NonPublic | BindingFlags.Instance);
                var typeOf = typeof(Type).GetMethod("GetTypeFromHandle");
                foreach (var i in all.Where(i => i != typeof(IModelNode)))
                    foreach (var p in i.GetProperties())
                    {
                        var pt = p.PropertyType;
                        if (p.GetGetMethod() != null)
                        {
                            var m = tb.DefineMethod(i.Name + ".get_" + p.Name, MethodAttributes.Private | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot, pt, Type.EmptyTypes);
                            var il = m.GetILGenerator();
                            il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldstr, p.Name); il.Emit(OpCodes.Ldtoken, pt); il.Emit(OpCodes.Call, typeOf);
                            il.Emit(OpCodes.Call, get);
                            il.Emit(pt.IsValueType ? OpCodes.Unbox_Any : OpCodes.Castclass, pt); il.Emit(OpCodes.Ret);
                            tb.DefineMethodOverride(m, p.GetGetMethod());
                        }
                        if (p.GetSetMethod() != null)
                        {
                            var m = tb.DefineMethod(i.Name + ".set_" + p.Name, MethodAttributes.Private | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot, null, new[] { pt });
                            var il = m.GetILGenerator();
                            il.Emit(OpCodes.Ldarg_0); il.Emit(OpCodes.Ldstr, p.Name); il.Emit(OpCodes.Ldarg_1);
                            if (pt.IsValueType) il.Emit(OpCodes.Box, pt);
                            il.Emit(OpCodes.Call, set); il.Emit(OpCodes.Ret);
                            tb.DefineMethodOverride(m, p.GetSetMethod());
                        }
                    }
                t = tb.CreateType();
                made[key] = t;
                return t;
            }
        }
    }
}

namespace DevExpress.ExpressApp.Model.NodeGenerators
{
    public static class ModelNodesGeneratorSettings
    {
        internal static readonly Dictionary<Type, string> IdPrefixes = new Dictionary<Type, string>();
        public static void SetIdPrefix(Type type, string prefix) => IdPrefixes[type] = prefix;
    }
}
