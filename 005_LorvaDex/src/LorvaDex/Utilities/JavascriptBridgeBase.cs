/*
 * Builds a JavaScript script that mirrors .NET objects into a web view, then pushes later property
 * changes across as statements. InjectObjectIntoJavascript registers a named target, appends an
 * object literal of its JavascriptMember properties plus method stubs to Script, and subscribes to
 * PropertyChanged. Each change is chained onto _propTask and, under _propLock, turned into a
 * statement passed to the subclass's EvaluateScript. Dispose disposes the registered targets that
 * implement IDisposable.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Timers;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.ComponentModel;

namespace BrireTo.SDK.LorvaDex.Utilities
{
    /// <summary>
    /// Base class for Xamarin Forms and WPF (Electron) Javascript bridges.
    /// </summary>
    public abstract class JavascriptBridgeBase : IDisposable
    {
        #region Private Members

        /// <summary>
        /// Keeps the shared ViewModel_PropertyChanged helper functions from being appended more
        /// than once per bridge, however many observable targets are injected.
        /// </summary>
        private bool _propSetterAdded = false;

        /// <summary>
        /// Starts null, and string concatenation treats null as empty, so the first fragment
        /// becomes the whole script.
        /// </summary>
        public string Script { [MethodImpl(MethodImplOptions.NoInlining)] private set; get; }

        public bool ShowDebug { [MethodImpl(MethodImplOptions.NoInlining)] set; get; } = false;
        /// <summary>
        /// Name-to-target and target-to-name maps, changed together under _propLock. Change
        /// handling looks a sender up in _targetsToName to find its JavaScript name.
        /// </summary>
        private Dictionary<string, object> _targets = new Dictionary<string, object>();
        private Dictionary<object, string> _targetsToName = new Dictionary<object, string>();

        /// <summary>
        /// Per-name lists of property names whose next change notification is dropped once. Date
        /// handling adds "Value" under a dotted name, and the entry is removed when it is consumed.
        /// </summary>
        private Dictionary<string, List<string>> _propFilter = new Dictionary<string, List<string>>();

        private readonly object _propLock = new object();
        /// <summary>
        /// Tail of the update chain. Starting from a completed task lets the first change run at
        /// once, while each later change waits for the one before, so updates keep their order.
        /// </summary>
        private Task _propTask = Task.FromResult(true);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddToInjectScript(string script)
        {
            Script += script;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InjectObjectIntoJavascript(string name, object target, bool isMobile = false)
        {
            lock (_propLock)
            {
                // Reusing a name replaces the earlier target; its reverse entry is removed so the
                // old object no longer maps to this name.
                if(_targets.ContainsKey(name))
                {
                    _targetsToName.Remove(_targets[name]);
                    _targets.Remove(name);
                }

                _targets.Add(name, target);
                // A target can be registered under only one name at a time; Dictionary.Add throws
                // ArgumentException otherwise.
                _targetsToName.Add(target, name);
            }

            //send each object gathered to the front end.
            string json = "";

            var methodNames = target.GetType().GetMethods().Where(m => m.GetCustomAttributes(typeof(JavascriptMember), true).Any()).Select(m => $"'{m.Name}'").ToArray();

            //if there are any methods to register for the view model, add them to the initialization string.
            if(methodNames.Length > 0)
                json = $"{name}: {{ '@@tstype' : '{target.GetType().BaseType.FullName}', '@@methods' : [{string.Join(",",methodNames)}], ";
            else //Skip filler characters
                json = $"{name}: {{ '@@tstype' : '{target.GetType().BaseType.FullName}',";

            // Each tagged property becomes a 'Name' : value fragment. Null becomes null, strings
            // are quoted and escaped, bools become true or false, and DateTime becomes its tick
            // count. The invariant culture makes 1.5 render as 1.5 rather than 1,5.
            var properties = target.GetType().GetProperties().Where(p => p.GetCustomAttributes(typeof(JavascriptMember), true).Any()).Select(p =>
            {
                JavascriptMember m = p.GetCustomAttribute(typeof(JavascriptMember), true) as JavascriptMember;
                var value = p.GetValue(target);
                if(value == null)
                    value = "null";
                else if (value is string)
                    value = QuoteJavascriptString((string)value);
                else if (value is bool)
                    value = value.ToString().ToLower();
                else if (value is DateTime)
                {
                    var union = (DateTime)value;
                    value = $"{union.Ticks}";
                }

                // Compares type names, not types. A type named Date is wrapped as a '@@dttype'
                // object, and a TimeSpan yields an empty string that the Where below removes.
                if(p.PropertyType.Name == "Date")
                {
                    return $"'{p.Name}': {{ '@@dttype' : 'date', 'value' : {value}  }}";
                }
                else if(p.PropertyType.Name == "TimeSpan")
                {
                    return "";
                }
                else
                {
                    return string.Format(CultureInfo.InvariantCulture, "'{0}' : {1}", p.Name, value);
                }
            }).Where(p => p != "").ToArray();

            // With three or more targets registered, counting this one, the selectedRecord
            // property is left out.
            if(_targetsToName.Count > 2)
                properties = properties.Where(p => !p.StartsWith("'selectedRecord':")).ToArray();

            if(properties.Length > 0)
                json += string.Join(",", properties);

            // For target vm with base type T and nothing tagged, the script receives vm: {
            // '@@tstype' : 'T', }; with the semicolon added below.
            json += " }";

            //send this class to the other side of the js bridge
            AddToInjectScript($"{json};");

            //if there are any methods to register for the view model, register them with the front end.
            //attach to the property changed command of the object if it supports it.
            if (methodNames.Length > 0 && isMobile)
            {
                // Mobile stubs come from JavascriptDelegateMember methods, and only when the
                // target also has a JavascriptMember method. For example, Save(id, flag) on vm
                // becomes vm.Save = function(id,flag){ jsBridge.CallMethod({'id' : id,'flag' :
                // flag,'@@target': 'vm', '@@method': 'Save'}); }.
                foreach (var method in target.GetType().GetMethods().Where(m => m.GetCustomAttributes(typeof(JavascriptDelegateMember), true).Any()))
                {
                    Script += $"{name}.{method.Name} = function({string.Join(",", method.GetParameters().Select(p=>p.Name).ToArray())})" + "{\n" +
                              "\tjsBridge.CallMethod({" +
                              $"{string.Join("", method.GetParameters().Select(p => "'" + p.Name + "' : " + p.Name + ",").ToArray())}" +
                              $"'@@target': '{name}', '@@method': '{method.Name}'" +
                              "});\n}\n";
                }
            }
            else
            {
                // In every other case, stubs come from JavascriptMember methods and post the same
                // argument object through CefSharp.PostMessage.
                foreach (var method in target.GetType().GetMethods().Where(m => m.GetCustomAttributes(typeof(JavascriptMember), true).Any()))
                {
                    Script += $"{name}.{method.Name} = function({string.Join(",", method.GetParameters().Select(p=>p.Name).ToArray())})" + "{\n" +
                              "\tCefSharp.PostMessage({" +
                              $"{string.Join("", method.GetParameters().Select(p => "'" + p.Name + "' : " + p.Name + ",").ToArray())}" +
                              $"'@@target': '{name}', '@@method': '{method.Name}'" +
                              "});\n}\n";
                }
            }

            if(target is INotifyPropertyChanged)
            {
                var dataRef = (target as INotifyPropertyChanged);
                //Setup channels to send changes
                if(!_propSetterAdded)
                {
                    //Create a single delegate for any object attempting to send its delta prop status to the front end.

                    //Also, we need to make sure iOS understands this is safe for full linking.
                    AddToInjectScript("function preserve(...namespace) { return namespace[namespace.length-1]; }\n");

                    //Bridge elegible request from iOS.
                    AddToInjectScript("function ViewModel_PropertyChanged(name, args){ if(name.startsWith('meterData')) console.log(name); if(this[args.PropertyName] instanceof Date){this[args.PropertyName] = preserve({'@@dttype': 'date', 'Value': new Date(args.GetSafeValue(this)) }); } else { this[args.PropertyName] = preserve(args.GetSafeValue(this)) }}");

                    _propSetterAdded = true;
                }

                // The per-target function hands the property name and a GetSafeValue callback
                // returning the new value to the shared helper.
                AddToInjectScript($"{name}.PropertyChanged = function(name, prop, value) {{ ViewModel_PropertyChanged(name, {{ PropertyName: prop, GetSafeValue: function(inst) {{ return value; }} }});  }}\n");

                dataRef.PropertyChanged += ViewModel_PropertyChanged;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Appending under _propLock links concurrent notifications into the chain one at a
            // time. ContinueWith runs even after a faulted step, so one failing update does not
            // stop later ones.
            lock (_propLock)
            {
                _propTask = _propTask.ContinueWith(t =>
                {
                    // The work also takes _propLock, so it never overlaps the map updates in
                    // InjectObjectIntoJavascript.
                    lock (_propLock)
                        ViewModel_PropertyChangedAsync(sender, e);
                }, TaskScheduler.Default);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ViewModel_PropertyChangedAsync(object sender, PropertyChangedEventArgs e)
        {
            if (sender == null)
                throw new Exception("Error: PropertyChanged instance sent no sender");

            // Senders no longer registered, such as a target replaced under its name, are ignored.
            if(!_targetsToName.ContainsKey(sender))
            {
                return;
            }

            var name = _targetsToName[sender];

            var propInfo = sender.GetType().GetProperties().Where(p => p.Name == e.PropertyName).FirstOrDefault();
            if (propInfo == null)
            {
                return;
            }

            if (propInfo.Name == "ScriptContext")
                return;

            var attr = propInfo.GetCustomAttributes(typeof(JavascriptMember), true);
            if (attr.Length == 0)
            {
                return;
            }

            if (!_propFilter.ContainsKey(name))
                _propFilter.Add(name, new List<string>());

            // A waiting filter entry consumes one notification for that property and is then
            // removed, so the following change goes through.
            if (_propFilter[name].Contains(e.PropertyName))
            {
                _propFilter[name].Remove(e.PropertyName);
                return;
            }

            var value = propInfo.GetValue(sender);
            if(value == null)
                value = "null";
            else if (value is string)
                value = QuoteJavascriptString((string)value);
            else if (value is bool)
                value = value.ToString().ToLower();
            else if (value is DateTime)
            {
                var union = (DateTime)value;
                value = $"{union.Ticks}";
            }

            // For a Date-named type, vm.Start gets a pending "Value" filter and
            // vm.Start.Set(value) is evaluated. A TimeSpan is sent as whole seconds rounded down,
            // so 90.7 seconds on Elapsed gives vm.ElapsedDeserialize(90).
            if (propInfo.PropertyType.Name == "Date")
            {
                name = $"{name}.{e.PropertyName}";

                if (!_propFilter.ContainsKey(name))
                    _propFilter.Add(name, new List<string>());

                // seperator for date object
                _propFilter[name].Add("Value");

                QueueScript($"{name}.Set({value});");
            }
            else if(propInfo.PropertyType.Name == "TimeSpan")
            {
                //queue hydration method.
                QueueScript($"{name}.{e.PropertyName}Deserialize({Math.Floor(((TimeSpan)propInfo.GetValue(sender)).TotalSeconds)});");
            }
            else
            {
                // Any other value becomes a plain assignment formatted with the invariant culture,
                // for example vm.Count = 3;.
                QueueScript(string.Format(CultureInfo.InvariantCulture, "{0}.{1} = {2};", name, e.PropertyName, value));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string QuoteJavascriptString(string value)
        {
            // Backslashes are escaped first so the ones added for quotes and line breaks are not
            // doubled; it's becomes 'it\'s'.
            return "'" + value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\r", "\\r").Replace("\n", "\\n") + "'";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void QueueScript(string script)
        {
            // Created on first use. In the shown callers this runs while _propLock is held.
            if(_scriptQueue == null)
                _scriptQueue = new ConcurrentQueue<string>();

            if (_usCult == null)
                _usCult = new CultureInfo("en-US");

            _scriptQueue.Enqueue(script.ToString(_usCult));

            //send the queued scripts to the other side of the js bridge
            _lastQueueSendTime = DateTime.Now;
            // Drains the queue at once. The Task from EvaluateScript is not awaited, so each
            // script starts without waiting for the previous one.
            while (_scriptQueue.TryDequeue(out var queued))
                EvaluateScript(queued);
        }
        #endregion

        /// <summary>
        /// Execute a JavaScript statement.
        /// </summary>
        /// <param name="script">The JavaScript statement to execute.</param>
        /// <returns></returns>
        protected abstract Task EvaluateScript(string script);

        private CultureInfo _usCult;
        private ConcurrentQueue<string> _scriptQueue;
        private DateTime _lastQueueSendTime = DateTime.Now;

        #region IDisposable Support
        private bool _isDisposed = false;

        /// <summary>
        /// Disposes each registered target that implements IDisposable and leaves both name maps
        /// populated.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected void CleanUp()
        {
            //dispose the registered targets
            foreach(var k in _targets.Keys)
            {
                var target = _targets[k];
                if(target is IDisposable)
                {
                    (target as IDisposable).Dispose();
                }
            }
        }

        /// <summary>
        /// States if the instance has already been disposed.
        /// </summary>
        public virtual bool IsDisposed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => _isDisposed = value;
        }

        /// <summary>
        /// Dispose the document.
        /// </summary>
        /// <param name="disposing">Whether or not dispose was called by user code or .deconstructor</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void Dispose(bool disposing)
        {
            // Only the first call disposes targets, and only when disposing is true; a first call
            // with false marks the bridge disposed without touching them.
            if (!_isDisposed)
            {
                if (disposing)
                {
                    // dispose managed stuff
                    CleanUp();
                }

                _isDisposed = true;
            }
        }

        /// <summary>
        /// Dispose the browser bridge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion // IDisposable Support
    }
}
