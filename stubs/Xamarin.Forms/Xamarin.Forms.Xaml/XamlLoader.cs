// Stand-in for Xamarin.Forms.Xaml's XamlLoader: builds a .xaml's element tree at run time into the existing root object
// (the page, the application), creating the other elements by reflection on the Xamarin.Forms object model: attributes
// and property elements set CLR or bindable properties (attached ones through Owner.XxxProperty), strings are converted
// as Xamarin.Forms' type converters do, content goes to the [ContentProperty] or is added to collections (keyed by x:Key),
// x:Name is registered in the name scope, events are bound to the root's methods, DataTemplates get a factory that builds
// their content each time, {Binding ...} becomes a Xamarin.Forms.Binding set with SetBinding, other {...} are IMarkupExtensions.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace Xamarin.Forms.Xaml
{
    internal static class XamlLoader
    {
        const string FormsUri = "http://xamarin.com/schemas/2014/forms";
        const string X2009 = "http://schemas.microsoft.com/winfx/2009/xaml";
        const string X2006 = "http://schemas.microsoft.com/winfx/2006/xaml";
        const string McUri = "http://schemas.openxmlformats.org/markup-compatibility/2006";
        const BindingFlags PublicStatic = BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy;
        const BindingFlags PublicInstance = BindingFlags.Public | BindingFlags.Instance;
        const BindingFlags Declared = BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        static readonly Assembly Forms = typeof(XamlLoader).Assembly;

        static Type FormsType(string name) => Forms.GetType("Xamarin.Forms." + name);

        // One .xaml being loaded: the root whose methods handle events, the name scope x:Names go to, the code-behind's assembly.
        sealed class Context
        {
            public object Root;
            public object NameScope;
            public Assembly Local;
        }

        // The objects being built, innermost first: where StaticResource looks, what IProvideParentValues gives.
        sealed class Parents : IEnumerable<object>
        {
            public readonly object Value;
            public readonly Parents Up;

            public Parents(object value, Parents up)
            {
                Value = value;
                Up = up;
            }

            public IEnumerator<object> GetEnumerator()
            {
                for (Parents p = this; p != null; p = p.Up)
                    yield return p.Value;
            }

            IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
        }

        public static void Load(object root, string xaml, Type callingType)
        {
            var doc = new XmlDocument();
            doc.LoadXml(xaml);
            var ctx = new Context { Root = root, NameScope = NewNameScope(), Local = callingType.Assembly };
            AttachNameScope(root, ctx.NameScope);
            string name = XAttr(doc.DocumentElement, "Name");
            if (!string.IsNullOrEmpty(name))
                RegisterName(ctx.NameScope, name, root);
            Fill(root, doc.DocumentElement, ctx, new Parents(root, null), false);
        }

        // Attributes, property elements and content of `element` into `target` (`parents` starts with target).
        static void Fill(object target, XmlElement element, Context ctx, Parents parents, bool contentTaken)
        {
            List<XmlElement> children = Elements(element);
            foreach (XmlElement child in children.Where(c => IsPropertyElement(c) && PropertyName(c) == "Resources"))
                ApplyPropertyElement(target, child, ctx, parents);
            foreach (XmlAttribute a in element.Attributes)
                if (a.Name != "xmlns" && a.Prefix != "xmlns" && !IsX(a.NamespaceURI) && !Ignored(element, a.NamespaceURI))
                    SetAttribute(target, element, a, ctx, parents);
            var content = new List<XmlElement>();
            foreach (XmlElement child in children)
            {
                if (!IsPropertyElement(child))
                    content.Add(child);
                else if (PropertyName(child) != "Resources")
                    ApplyPropertyElement(target, child, ctx, parents);
            }
            string text = Text(element);
            if (contentTaken || (content.Count == 0 && text == null))
                return;
            string contentProperty = ContentPropertyName(target.GetType());
            if (contentProperty != null)
                ApplyProperty(target, null, contentProperty, content, text, element, ctx, parents);
            else if (content.Count > 0)
                foreach (XmlElement child in content)
                {
                    var item = Create(child, ctx, parents, null);
                    AddItem(target, item.Value, item.Key);
                }
            else
                throw new XamlParseException("Cannot set the text of " + element.Name + ": " + target.GetType().Name + " has no ContentProperty");
        }

        // A child element: its object, created, filled and (for a markup extension) provided; with its x:Key.
        static (object Value, string Key) Create(XmlElement element, Context ctx, Parents parents, object nameScope)
        {
            string key = XAttr(element, "Key");
            string name = XAttr(element, "Name");
            Type type = ResolveType(element.NamespaceURI, element.LocalName, ctx)
                ?? ResolveType(element.NamespaceURI, element.LocalName + "Extension", ctx)
                ?? throw new XamlParseException("Type " + element.Name + " not found in xmlns " + element.NamespaceURI);
            bool hasContent = Elements(element).Any(c => !IsPropertyElement(c));
            string text = Text(element);
            bool template = hasContent && IsTemplate(type);
            object value;
            if (template)
                value = NewTemplate(type, element, ctx, parents);
            else if (!hasContent && text != null && ContentPropertyName(type) == null)
            {
                value = Convert(text, type, null, element, ctx);
                if (!string.IsNullOrEmpty(name))
                    RegisterName(ctx.NameScope, name, value);
                return (value, key);
            }
            else
                value = New(type);
            if (nameScope != null)
                AttachNameScope(value, nameScope);
            if (!string.IsNullOrEmpty(name))
                RegisterName(ctx.NameScope, name, value);
            Fill(value, element, ctx, new Parents(value, parents), template);
            if (value is IMarkupExtension extension)
                value = extension.ProvideValue(new ServiceProvider(ctx, element, parents, parents?.Value, null));
            return (value, key);
        }

        // A DataTemplate (or subclass) whose content is built anew, in a name scope of its own, each time it is used.
        static object NewTemplate(Type type, XmlElement element, Context ctx, Parents parents)
        {
            XmlElement content = Elements(element).First(c => !IsPropertyElement(c));
            Func<object> load = () =>
            {
                object scope = NewNameScope();
                var inner = new Context { Root = ctx.Root, NameScope = scope, Local = ctx.Local };
                return Create(content, inner, parents, scope).Value;
            };
            ConstructorInfo withLoader = type.GetConstructor(new[] { typeof(Func<object>) });
            if (withLoader != null)
                return withLoader.Invoke(new object[] { load });
            object template = New(type);
            PropertyInfo loadTemplate = FindProperty(type, "LoadTemplate")
                ?? throw new XamlParseException(type.Name + " takes no template content: no (Func<object>) constructor nor LoadTemplate");
            loadTemplate.SetValue(template, load);
            return template;
        }

        static void SetAttribute(object target, XmlElement element, XmlAttribute a, Context ctx, Parents parents)
        {
            string name = a.LocalName;
            Type attached = null;
            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                string ns = a.NamespaceURI.Length == 0 ? element.GetNamespaceOfPrefix("") : a.NamespaceURI;
                Type owner = ResolveType(ns, name.Substring(0, dot), ctx)
                    ?? throw new XamlParseException("Type " + name.Substring(0, dot) + " not found for attribute " + a.Name);
                name = name.Substring(dot + 1);
                if (!owner.IsInstanceOfType(target))
                    attached = owner;
            }
            else
            {
                EventInfo ev = FindEvent(target.GetType(), name);
                if (ev != null)
                {
                    BindEvent(target, ev, a.Value, ctx);
                    return;
                }
            }
            if (IsMarkup(a.Value))
            {
                object property = (object)BindableProperty(attached ?? target.GetType(), name) ?? FindProperty(target.GetType(), name);
                object value = ProvideMarkup(a.Value, element, ctx, parents, target, property);
                Assign(target, attached, name, value, false, element, ctx);
            }
            else
                Assign(target, attached, name, Unescape(a.Value), true, element, ctx);
        }

        // <Owner.Property>...</Owner.Property>: a property of the target, or an attached one when the target isn't an Owner.
        static void ApplyPropertyElement(object target, XmlElement child, Context ctx, Parents parents)
        {
            string owner = child.LocalName.Substring(0, child.LocalName.IndexOf('.'));
            Type ownerType = ResolveType(child.NamespaceURI, owner, ctx)
                ?? throw new XamlParseException("Type " + owner + " not found for property element " + child.Name);
            ApplyProperty(target, ownerType.IsInstanceOfType(target) ? null : ownerType, PropertyName(child),
                Elements(child), Text(child), child, ctx, parents);
        }

        // One child that fits the property is set; otherwise the children are added to the collection the property holds.
        static void ApplyProperty(object target, Type attached, string property, List<XmlElement> items, string text,
            XmlElement at, Context ctx, Parents parents)
        {
            if (items.Count == 0)
            {
                if (text != null)
                    Assign(target, attached, property, text, true, at, ctx);
                return;
            }
            Type type = MemberType(target, attached, property);
            object collection = null;
            foreach (XmlElement element in items)
            {
                var item = Create(element, ctx, parents, null);
                if (items.Count == 1 && item.Key == null
                    && (type == null || item.Value == null || IsBinding(item.Value) || type.IsInstanceOfType(item.Value)))
                {
                    Assign(target, attached, property, item.Value, false, element, ctx);
                    return;
                }
                collection = collection ?? Collection(target, property);
                AddItem(collection, item.Value, item.Key);
            }
        }

        static object Collection(object target, string property)
        {
            PropertyInfo pi = FindProperty(target.GetType(), property);
            object collection = pi?.GetValue(target);
            if (collection == null && pi != null && pi.CanWrite && !pi.PropertyType.IsAbstract && !pi.PropertyType.IsInterface)
            {
                collection = Activator.CreateInstance(pi.PropertyType);
                pi.SetValue(target, collection);
            }
            return collection ?? throw new XamlParseException(property + " of " + target.GetType().Name + " holds no collection to add to");
        }

        static void AddItem(object collection, object value, string key)
        {
            foreach (MethodInfo add in Methods(collection.GetType()).Where(m => m.Name == "Add"))
            {
                ParameterInfo[] ps = add.GetParameters();
                if (key != null && ps.Length == 2 && ps[0].ParameterType.IsAssignableFrom(typeof(string)) && Accepts(ps[1].ParameterType, value))
                {
                    add.Invoke(collection, new[] { key, value });
                    return;
                }
                if (key == null && ps.Length == 1 && Accepts(ps[0].ParameterType, value))
                {
                    add.Invoke(collection, new[] { value });
                    return;
                }
            }
            if (key == null && collection is IList list)
                list.Add(value);
            else if (key != null && collection is IDictionary dictionary)
                dictionary.Add(key, value);
            else
                throw new XamlParseException("Cannot add " + (value?.GetType().Name ?? "null") + " to " + collection.GetType().Name);
        }

        // Public methods and those of the interfaces (ICollection<T>.Add, IDictionary<K, V>.TryGetValue) however implemented.
        static IEnumerable<MethodInfo> Methods(Type type) =>
            type.GetMethods(PublicInstance).Concat(type.GetInterfaces().SelectMany(i => i.GetMethods()));

        static bool Accepts(Type type, object value) => value == null ? !type.IsValueType : type.IsInstanceOfType(value);

        // Sets a property: a Binding through SetBinding, else the CLR setter, else SetValue on the bindable (or attached) property.
        static void Assign(object target, Type attached, string property, object value, bool fromText, XmlElement element, Context ctx)
        {
            Type owner = attached ?? target.GetType();
            object bp = BindableProperty(owner, property);
            if (!fromText && IsBinding(value))
            {
                if (bp == null)
                    throw new XamlParseException("Cannot bind " + property + " of " + owner.Name + ": no bindable " + property + "Property");
                MethodInfo setBinding = target.GetType().GetMethods(PublicInstance).FirstOrDefault(m => m.Name == "SetBinding"
                    && m.GetParameters().Length == 2 && m.GetParameters()[0].ParameterType.IsInstanceOfType(bp)
                    && m.GetParameters()[1].ParameterType.IsInstanceOfType(value))
                    ?? throw new XamlParseException(target.GetType().Name + " has no SetBinding(BindableProperty, BindingBase)");
                setBinding.Invoke(target, new[] { bp, value });
                return;
            }
            if (attached == null)
            {
                PropertyInfo pi = FindProperty(owner, property);
                if (pi != null && pi.SetMethod != null && pi.SetMethod.IsPublic)
                {
                    pi.SetValue(target, To(value, fromText, pi.PropertyType, target, element, ctx));
                    return;
                }
            }
            Type type = MemberType(target, attached, property) ?? typeof(object);
            if (bp != null)
            {
                MethodInfo setValue = target.GetType().GetMethod("SetValue", new[] { FormsType("BindableProperty"), typeof(object) })
                    ?? throw new XamlParseException(target.GetType().Name + " has no SetValue(BindableProperty, object)");
                setValue.Invoke(target, new[] { bp, To(value, fromText, type, target, element, ctx) });
                return;
            }
            MethodInfo setter = attached == null ? null : StaticSetter(attached, property);
            if (setter == null)
                throw new XamlParseException("No property, bindable property, or event found for '" + property + "' on " + owner.Name);
            setter.Invoke(null, new[] { target, To(value, fromText, type, target, element, ctx) });
        }

        static object To(object value, bool fromText, Type type, object target, XmlElement element, Context ctx)
        {
            if (fromText || value is string)
                return Convert((string)value, type, target, element, ctx);
            if (value == null || type.IsInstanceOfType(value))
                return value;
            Type u = Nullable.GetUnderlyingType(type) ?? type;
            if (u.IsEnum)
                return Enum.ToObject(u, value);
            if (value is IConvertible && (u.IsPrimitive || u == typeof(decimal)))
                return System.Convert.ChangeType(value, u, Invariant);
            return value;
        }

        static Type MemberType(object target, Type attached, string property)
        {
            if (attached != null)
            {
                MethodInfo setter = StaticSetter(attached, property);
                if (setter != null)
                    return setter.GetParameters()[1].ParameterType;
            }
            else
            {
                PropertyInfo pi = FindProperty(target.GetType(), property);
                if (pi != null)
                    return pi.PropertyType;
            }
            object bp = BindableProperty(attached ?? target.GetType(), property);
            return bp?.GetType().GetProperty("ReturnType")?.GetValue(bp) as Type;
        }

        static MethodInfo StaticSetter(Type owner, string property) =>
            owner.GetMethods(PublicStatic).FirstOrDefault(m => m.Name == "Set" + property && m.GetParameters().Length == 2);

        static object BindableProperty(Type owner, string property)
        {
            Type bpType = FormsType("BindableProperty");
            FieldInfo field = bpType == null ? null : owner.GetField(property + "Property", PublicStatic);
            return field != null && bpType.IsAssignableFrom(field.FieldType) ? field.GetValue(null) : null;
        }

        static bool IsBinding(object value)
        {
            Type bindingBase = FormsType("BindingBase") ?? FormsType("Binding");
            return value != null && bindingBase != null && bindingBase.IsInstanceOfType(value);
        }

        static PropertyInfo FindProperty(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                PropertyInfo pi = t.GetProperties(Declared).FirstOrDefault(p => p.Name == name && p.GetIndexParameters().Length == 0);
                if (pi != null)
                    return pi;
            }
            return null;
        }

        static EventInfo FindEvent(Type type, string name)
        {
            for (Type t = type; t != null; t = t.BaseType)
            {
                EventInfo ev = t.GetEvent(name, Declared);
                if (ev != null)
                    return ev;
            }
            return null;
        }

        // Clicked="OnClicked": the root's method of that name, whatever its access.
        static void BindEvent(object target, EventInfo ev, string handler, Context ctx)
        {
            int count = ev.EventHandlerType.GetMethod("Invoke").GetParameters().Length;
            const BindingFlags any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            for (Type t = ctx.Root.GetType(); t != null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(any).Where(m => m.Name == handler && m.GetParameters().Length == count))
                {
                    Delegate d = m.IsStatic ? Delegate.CreateDelegate(ev.EventHandlerType, m, false)
                        : Delegate.CreateDelegate(ev.EventHandlerType, ctx.Root, m, false);
                    if (d != null)
                    {
                        ev.AddEventHandler(target, d);
                        return;
                    }
                }
            throw new XamlParseException("No method " + handler + " with correct signature found on type " + ctx.Root.GetType().FullName);
        }

        // A public parameterless constructor, or one whose parameters all have defaults.
        static object New(Type type)
        {
            if (type.IsValueType || type.GetConstructor(Type.EmptyTypes) != null)
                return Activator.CreateInstance(type);
            ConstructorInfo c = type.GetConstructors().FirstOrDefault(x => x.GetParameters().All(p => p.HasDefaultValue))
                ?? throw new XamlParseException("Cannot create " + type.FullName + ": no parameterless constructor");
            return c.Invoke(c.GetParameters().Select(p => Type.Missing).ToArray());
        }

        static string ContentPropertyName(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
                foreach (CustomAttributeData a in t.GetCustomAttributesData())
                    if (a.AttributeType.Name == "ContentPropertyAttribute" && a.ConstructorArguments.Count == 1)
                        return a.ConstructorArguments[0].Value as string;
            return null;
        }

        static bool IsTemplate(Type type)
        {
            for (Type t = type; t != null; t = t.BaseType)
                if (t.FullName == "Xamarin.Forms.DataTemplate" || t.FullName == "Xamarin.Forms.ControlTemplate")
                    return true;
            return false;
        }

        static bool IsNamed(Type type, string fullName)
        {
            for (Type t = type; t != null; t = t.BaseType)
                if (t.FullName == fullName)
                    return true;
            return false;
        }

        // xmlns: Xamarin.Forms' (Xamarin.Forms, Xamarin.Forms.Xaml), x: (Xamarin.Forms.Xaml, System), clr-namespace:NS[;assembly=A].
        static Type ResolveType(string ns, string name, Context ctx)
        {
            if (ns == FormsUri)
                return Forms.GetType("Xamarin.Forms." + name) ?? Forms.GetType("Xamarin.Forms.Xaml." + name);
            if (IsX(ns))
                return Forms.GetType("Xamarin.Forms.Xaml." + name) ?? typeof(object).Assembly.GetType("System." + name)
                    ?? (name == "Uri" ? typeof(Uri) : null);
            string clr = ns.StartsWith("clr-namespace:", StringComparison.Ordinal) ? ns.Substring("clr-namespace:".Length)
                : ns.StartsWith("using:", StringComparison.Ordinal) ? ns.Substring("using:".Length) : null;
            if (clr == null)
                return null;
            string[] parts = clr.Split(';');
            string assemblyName = parts.Skip(1).Select(p => p.Trim()).Where(p => p.StartsWith("assembly=", StringComparison.Ordinal))
                .Select(p => p.Substring("assembly=".Length)).FirstOrDefault();
            Assembly assembly = string.IsNullOrEmpty(assemblyName) ? ctx.Local
                : AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(x => x.GetName().Name == assemblyName)
                  ?? Assembly.Load(new AssemblyName(assemblyName));
            return assembly.GetType(parts[0].Trim() + "." + name);
        }

        // "prefix:Name" (or "Name" in the default xmlns) as seen from `element`.
        static Type ResolveQualified(string qualified, XmlElement element, Context ctx)
        {
            int colon = qualified.IndexOf(':');
            string ns = element.GetNamespaceOfPrefix(colon < 0 ? "" : qualified.Substring(0, colon));
            string name = qualified.Substring(colon + 1);
            return ResolveType(ns, name, ctx) ?? ResolveType(ns, name + "Extension", ctx);
        }

        // Strings of XAML into values, as Xamarin.Forms' type converters do.
        static object Convert(string s, Type type, object target, XmlElement element, Context ctx)
        {
            if (type == typeof(string) || type == typeof(object))
                return s;
            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
                return string.IsNullOrEmpty(s) ? null : Convert(s, underlying, target, element, ctx);
            string v = s.Trim();
            if (type.IsEnum)
                return Enum.Parse(type, v.Replace('|', ','), true);
            if (type == typeof(double) && !double.TryParse(v, NumberStyles.Float, Invariant, out _) && NamedSize(v, target, out double size))
                return size;
            if (type == typeof(bool))
                return bool.Parse(v);
            if (type.IsPrimitive || type == typeof(decimal))
                return System.Convert.ChangeType(v, type, Invariant);
            if (type == typeof(TimeSpan))
                return TimeSpan.Parse(v, Invariant);
            if (type == typeof(DateTime))
                return DateTime.Parse(v, Invariant);
            if (type == typeof(Uri))
                return new Uri(v, UriKind.RelativeOrAbsolute);
            if (type == typeof(Type))
                return ResolveQualified(v, element, ctx) ?? throw new XamlParseException("Type " + v + " not found");
            if (type.FullName == "Xamarin.Forms.Color" && v.StartsWith("#", StringComparison.Ordinal))
                return type.GetMethod("FromHex", PublicStatic, null, new[] { typeof(string) }, null).Invoke(null, new object[] { v });
            if (type.FullName == "Xamarin.Forms.GridLength")
                return GridLength(type, v);
            if (type.FullName == "Xamarin.Forms.RowDefinitionCollection" || type.FullName == "Xamarin.Forms.ColumnDefinitionCollection")
                return Definitions(type, v);
            if (IsNamed(type, "Xamarin.Forms.ImageSource"))
            {
                bool web = Uri.TryCreate(v, UriKind.Absolute, out Uri uri) && (uri.Scheme == "http" || uri.Scheme == "https");
                MethodInfo from = web ? type.GetMethod("FromUri", PublicStatic, null, new[] { typeof(Uri) }, null) : null;
                if (from != null)
                    return from.Invoke(null, new object[] { uri });
                return type.GetMethod("FromFile", PublicStatic, null, new[] { typeof(string) }, null).Invoke(null, new object[] { v });
            }
            // Named values: Color.Red, LayoutOptions.CenterAndExpand, Keyboard.Numeric, ...
            string member = v.StartsWith(type.Name + ".", StringComparison.Ordinal) ? v.Substring(type.Name.Length + 1) : v;
            FieldInfo field = type.GetFields(PublicStatic).FirstOrDefault(f =>
                string.Equals(f.Name, member, StringComparison.OrdinalIgnoreCase) && type.IsAssignableFrom(f.FieldType));
            if (field != null)
                return field.GetValue(null);
            PropertyInfo property = type.GetProperties(PublicStatic).FirstOrDefault(p =>
                string.Equals(p.Name, member, StringComparison.OrdinalIgnoreCase) && type.IsAssignableFrom(p.PropertyType)
                && p.GetIndexParameters().Length == 0);
            if (property != null)
                return property.GetValue(null);
            // Numbers: Thickness (1, 2 or 4), Rectangle, Point, Size ...
            string[] parts = v.Split(',');
            var numbers = new double[parts.Length];
            if (parts.Select((p, i) => double.TryParse(p.Trim(), NumberStyles.Float, Invariant, out numbers[i])).All(ok => ok))
            {
                ConstructorInfo c = type.GetConstructors().FirstOrDefault(x => x.GetParameters().Length == parts.Length
                    && x.GetParameters().All(p => p.ParameterType == typeof(double)));
                if (c != null)
                    return c.Invoke(numbers.Cast<object>().ToArray());
            }
            MethodInfo implicitFromString = type.GetMethods(PublicStatic).FirstOrDefault(m => m.Name == "op_Implicit"
                && m.ReturnType == type && m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(string));
            if (implicitFromString != null)
                return implicitFromString.Invoke(null, new object[] { v });
            MethodInfo parse = type.GetMethod("Parse", PublicStatic, null, new[] { typeof(string) }, null);
            if (parse != null)
                return parse.Invoke(null, new object[] { v });
            throw new XamlParseException("Cannot convert \"" + s + "\" into " + type.FullName);
        }

        // FontSize="Large": Device.GetNamedSize(NamedSize.Large, the element's type).
        static bool NamedSize(string v, object target, out double size)
        {
            size = 0;
            Type namedSize = FormsType("NamedSize");
            MethodInfo get = namedSize == null ? null
                : FormsType("Device")?.GetMethod("GetNamedSize", PublicStatic, null, new[] { namedSize, typeof(Type) }, null);
            if (get == null || !Enum.TryParse(namedSize, v, true, out object named))
                return false;
            size = (double)get.Invoke(null, new[] { named, target?.GetType() ?? typeof(object) });
            return true;
        }

        // "Auto", "*", "2*", "40".
        static object GridLength(Type type, string v)
        {
            v = v.Trim();
            if (string.Equals(v, "auto", StringComparison.OrdinalIgnoreCase))
                return type.GetField("Auto", PublicStatic)?.GetValue(null) ?? type.GetProperty("Auto", PublicStatic).GetValue(null);
            bool star = v.EndsWith("*", StringComparison.Ordinal);
            string number = star ? v.Substring(0, v.Length - 1) : v;
            double value = number.Length == 0 ? 1 : double.Parse(number, NumberStyles.Float, Invariant);
            ConstructorInfo withUnit = type.GetConstructors().FirstOrDefault(c => c.GetParameters().Length == 2
                && c.GetParameters()[0].ParameterType == typeof(double) && c.GetParameters()[1].ParameterType.IsEnum);
            if (withUnit != null)
                return withUnit.Invoke(new[] { value, Enum.Parse(withUnit.GetParameters()[1].ParameterType, star ? "Star" : "Absolute") });
            if (star)
                throw new XamlParseException(type.Name + " has no (double, GridUnitType) constructor for " + v);
            return type.GetConstructor(new[] { typeof(double) }).Invoke(new object[] { value });
        }

        // "*,Auto,40": a RowDefinition (Height) or ColumnDefinition (Width) each.
        static object Definitions(Type type, string v)
        {
            object collection = New(type);
            MethodInfo add = type.GetMethods(PublicInstance).First(m => m.Name == "Add" && m.GetParameters().Length == 1
                && m.GetParameters()[0].ParameterType != typeof(object));
            Type definition = add.GetParameters()[0].ParameterType;
            PropertyInfo length = definition.GetProperties(PublicInstance).First(p => p.PropertyType.FullName == "Xamarin.Forms.GridLength" && p.CanWrite);
            foreach (string part in v.Split(','))
            {
                object d = New(definition);
                length.SetValue(d, GridLength(length.PropertyType, part));
                add.Invoke(collection, new[] { d });
            }
            return collection;
        }

        sealed class MarkupArg
        {
            public string Name;
            public string Value;
            public bool Quoted;
        }

        // "{Type positional, Name=Value, Name={Nested ...}}".
        static object ProvideMarkup(string s, XmlElement element, Context ctx, Parents parents, object targetObject, object targetProperty)
        {
            List<MarkupArg> args = ParseMarkup(s, out string typeName);
            int colon = typeName.IndexOf(':');
            string ns = element.GetNamespaceOfPrefix(colon < 0 ? "" : typeName.Substring(0, colon));
            string name = typeName.Substring(colon + 1);
            List<MarkupArg> positional = args.Where(a => a.Name == null).ToList();
            object extension;
            if (ns == FormsUri && name == "Binding")
                extension = NewBinding(positional.FirstOrDefault()?.Value ?? args.FirstOrDefault(a => a.Name == "Path")?.Value ?? ".");
            else
            {
                Type type = ResolveType(ns, name + "Extension", ctx) ?? ResolveType(ns, name, ctx)
                    ?? throw new XamlParseException("MarkupExtension not found for " + typeName);
                string content = positional.Count == 0 ? null : ContentPropertyName(type);
                if (positional.Count > 0 && content == null)
                {
                    ConstructorInfo c = type.GetConstructors().FirstOrDefault(x => x.GetParameters().Length == positional.Count)
                        ?? throw new XamlParseException(typeName + " takes no " + positional.Count + " positional arguments");
                    ParameterInfo[] ps = c.GetParameters();
                    extension = c.Invoke(ps.Select((p, i) => To(MarkupValue(positional[i], element, ctx, parents, null, p.Name), false,
                        p.ParameterType, null, element, ctx)).ToArray());
                }
                else
                {
                    extension = New(type);
                    if (content != null)
                        SetMarkupMember(extension, content, positional[0], element, ctx, parents);
                }
            }
            foreach (MarkupArg a in args.Where(a => a.Name != null))
                SetMarkupMember(extension, a.Name, a, element, ctx, parents);
            return extension is IMarkupExtension markup
                ? markup.ProvideValue(new ServiceProvider(ctx, element, parents, targetObject, targetProperty))
                : extension;
        }

        static void SetMarkupMember(object extension, string name, MarkupArg a, XmlElement element, Context ctx, Parents parents)
        {
            object value = MarkupValue(a, element, ctx, parents, extension, name);
            Assign(extension, null, name, value, value is string, element, ctx);
        }

        static object MarkupValue(MarkupArg a, XmlElement element, Context ctx, Parents parents, object target, string name) =>
            !a.Quoted && IsMarkup(a.Value) ? ProvideMarkup(a.Value, element, ctx, parents, target, name) : a.Value;

        // Xamarin.Forms.Binding(path), with its other constructor parameters left at their defaults.
        static object NewBinding(string path)
        {
            Type binding = FormsType("Binding") ?? throw new XamlParseException("{Binding} needs Xamarin.Forms.Binding");
            ConstructorInfo c = binding.GetConstructors().FirstOrDefault(x => x.GetParameters().Length > 0
                && x.GetParameters()[0].ParameterType == typeof(string) && x.GetParameters().Skip(1).All(p => p.HasDefaultValue));
            if (c != null)
                return c.Invoke(c.GetParameters().Select((p, i) => i == 0 ? path : Type.Missing).ToArray());
            object b = New(binding);
            FindProperty(binding, "Path").SetValue(b, path);
            return b;
        }

        static List<MarkupArg> ParseMarkup(string s, out string typeName)
        {
            s = s.Trim();
            if (!s.StartsWith("{", StringComparison.Ordinal) || !s.EndsWith("}", StringComparison.Ordinal))
                throw new XamlParseException("Markup extension not closed: " + s);
            string inner = s.Substring(1, s.Length - 2).Trim();
            int i = 0;
            while (i < inner.Length && !char.IsWhiteSpace(inner[i]) && inner[i] != ',')
                i++;
            typeName = inner.Substring(0, i);
            var args = new List<MarkupArg>();
            foreach (string segment in SplitTopLevel(inner.Substring(i), ','))
            {
                string t = segment.Trim();
                if (t.Length == 0)
                    continue;
                int eq = IndexOfTopLevel(t, '=');
                string value = (eq > 0 ? t.Substring(eq + 1) : t).Trim();
                bool quoted = value.Length >= 2 && (value[0] == '\'' || value[0] == '"') && value[value.Length - 1] == value[0];
                if (quoted)
                    value = value.Substring(1, value.Length - 2);
                if (quoted || !IsMarkup(value))
                    value = UnescapeBackslashes(value);
                args.Add(new MarkupArg { Name = eq > 0 ? t.Substring(0, eq).Trim() : null, Value = value, Quoted = quoted });
            }
            return args;
        }

        static List<string> SplitTopLevel(string s, char separator)
        {
            var parts = new List<string>();
            int start = 0;
            int at;
            while ((at = IndexOfTopLevel(s, separator, start)) >= 0)
            {
                parts.Add(s.Substring(start, at - start));
                start = at + 1;
            }
            parts.Add(s.Substring(start));
            return parts;
        }

        // Index of `c` outside quotes and nested braces, skipping backslash escapes.
        static int IndexOfTopLevel(string s, char c, int start = 0)
        {
            int depth = 0;
            char quote = '\0';
            for (int i = start; i < s.Length; i++)
            {
                char ch = s[i];
                if (ch == '\\')
                    i++;
                else if (quote != '\0')
                {
                    if (ch == quote)
                        quote = '\0';
                }
                else if (ch == '\'' || ch == '"')
                    quote = ch;
                else if (ch == '{')
                    depth++;
                else if (ch == '}')
                    depth--;
                else if (ch == c && depth == 0)
                    return i;
            }
            return -1;
        }

        static string UnescapeBackslashes(string s)
        {
            if (s.IndexOf('\\') < 0)
                return s;
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
                sb.Append(s[i] == '\\' && i + 1 < s.Length ? s[++i] : s[i]);
            return sb.ToString();
        }

        static bool IsMarkup(string s) => s.StartsWith("{", StringComparison.Ordinal) && !s.StartsWith("{}", StringComparison.Ordinal);

        static string Unescape(string s) => s.StartsWith("{}", StringComparison.Ordinal) ? s.Substring(2) : s;

        // Resources: `o` itself when it is a dictionary, else its Resources; merged dictionaries too.
        internal static bool TryGetResource(object o, string key, out object value)
        {
            value = null;
            if (o == null)
                return false;
            if (!IsDictionary(o))
                o = FindProperty(o.GetType(), "Resources")?.GetValue(o);
            return o != null && Lookup(o, key, out value);
        }

        static bool IsDictionary(object o) => o is IDictionary || TryGetValueMethod(o.GetType()) != null;

        static MethodInfo TryGetValueMethod(Type type) => Methods(type).FirstOrDefault(m => m.Name == "TryGetValue"
            && m.GetParameters().Select(p => p.ParameterType).SequenceEqual(new[] { typeof(string), typeof(object).MakeByRefType() }));

        static bool Lookup(object dictionary, string key, out object value)
        {
            MethodInfo tryGet = TryGetValueMethod(dictionary.GetType());
            if (tryGet != null)
            {
                var args = new object[] { key, null };
                if ((bool)tryGet.Invoke(dictionary, args))
                {
                    value = args[1];
                    return true;
                }
            }
            else if (dictionary is IDictionary d && d.Contains(key))
            {
                value = d[key];
                return true;
            }
            if (FindProperty(dictionary.GetType(), "MergedDictionaries")?.GetValue(dictionary) is IEnumerable merged)
                foreach (object m in merged)
                    if (m != null && Lookup(m, key, out value))
                        return true;
            value = null;
            return false;
        }

        // Name scopes: Xamarin.Forms.Internals.NameScope / INameScope.
        static object NewNameScope()
        {
            Type type = Forms.GetType("Xamarin.Forms.Internals.NameScope");
            return type == null ? null : Activator.CreateInstance(type);
        }

        static void AttachNameScope(object o, object scope)
        {
            Type bindable = FormsType("BindableObject");
            if (scope == null || bindable == null || !bindable.IsInstanceOfType(o))
                return;
            Forms.GetType("Xamarin.Forms.Internals.NameScope").GetMethods(PublicStatic)
                .First(m => m.Name == "SetNameScope" && m.GetParameters().Length == 2).Invoke(null, new[] { o, scope });
        }

        static void RegisterName(object scope, string name, object value)
        {
            if (scope == null)
                throw new XamlParseException("x:Name " + name + " needs Xamarin.Forms.Internals.NameScope");
            Forms.GetType("Xamarin.Forms.Internals.INameScope").GetMethod("RegisterName", new[] { typeof(string), typeof(object) })
                .Invoke(scope, new[] { name, value });
        }

        static object FindName(object scope, string name) => scope == null ? null
            : Forms.GetType("Xamarin.Forms.Internals.INameScope").GetMethod("FindByName", new[] { typeof(string) }).Invoke(scope, new object[] { name });

        static List<XmlElement> Elements(XmlElement element) =>
            element.ChildNodes.OfType<XmlElement>().Where(e => !Ignored(e, e.NamespaceURI)).ToList();

        static bool IsPropertyElement(XmlElement e) => e.LocalName.IndexOf('.') > 0;

        static string PropertyName(XmlElement e) => e.LocalName.Substring(e.LocalName.IndexOf('.') + 1);

        static string Text(XmlElement element)
        {
            var sb = new StringBuilder();
            foreach (XmlNode n in element.ChildNodes)
                if (n is XmlText || n is XmlCDataSection)
                    sb.Append(n.Value);
            string text = sb.ToString().Trim();
            return text.Length == 0 ? null : text;
        }

        static bool IsX(string ns) => ns == X2009 || ns == X2006;

        static string XAttr(XmlElement e, string name)
        {
            string v = e.GetAttribute(name, X2009);
            return string.IsNullOrEmpty(v) ? NullIfEmpty(e.GetAttribute(name, X2006)) : v;
        }

        static string NullIfEmpty(string s) => string.IsNullOrEmpty(s) ? null : s;

        // mc:Ignorable prefixes (d: design-time attributes and elements) and the markup-compatibility namespace itself.
        static bool Ignored(XmlElement element, string ns)
        {
            if (string.IsNullOrEmpty(ns))
                return false;
            if (ns == McUri)
                return true;
            for (XmlElement e = element; e != null; e = e.ParentNode as XmlElement)
                foreach (string prefix in e.GetAttribute("Ignorable", McUri).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    if (e.GetNamespaceOfPrefix(prefix) == ns)
                        return true;
            return false;
        }

        // What IMarkupExtension.ProvideValue gets: target, objects being built, root, type resolution, x:Name lookup.
        sealed class ServiceProvider : IServiceProvider, IProvideParentValues, IRootObjectProvider, IXamlTypeResolver, IReferenceProvider
        {
            readonly Context ctx;
            readonly XmlElement element;
            readonly Parents parents;

            public ServiceProvider(Context ctx, XmlElement element, Parents parents, object targetObject, object targetProperty)
            {
                this.ctx = ctx;
                this.element = element;
                this.parents = parents;
                TargetObject = targetObject;
                TargetProperty = targetProperty;
            }

            public object TargetObject { get; }

            public object TargetProperty { get; }

            public IEnumerable<object> ParentObjects => (IEnumerable<object>)parents ?? Array.Empty<object>();

            public object RootObject => ctx.Root;

            public object GetService(Type serviceType) => serviceType.IsInstanceOfType(this) ? this : null;

            public Type Resolve(string qualifiedTypeName, IServiceProvider serviceProvider = null) =>
                TryResolve(qualifiedTypeName, out Type type) ? type : throw new XamlParseException("Type " + qualifiedTypeName + " not found");

            public bool TryResolve(string qualifiedTypeName, out Type type)
            {
                type = ResolveQualified(qualifiedTypeName, element, ctx);
                return type != null;
            }

            public object FindByName(string name) => FindName(ctx.NameScope, name);
        }
    }
}
