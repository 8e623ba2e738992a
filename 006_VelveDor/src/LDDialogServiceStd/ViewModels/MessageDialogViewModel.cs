using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using BrireTo.SDK.LorvaDex.MVVM;
using BrireTo.SDK.LDDialogServiceStd.Core;
using BrireTo.SDK.MimeMex.Properties;

namespace BrireTo.SDK.LDDialogServiceStd.ViewModels
{
    /// <summary>
    /// A message shown through DialogService.ShowMessage. Its text comes from a text key (a resource name, or the text itself);
    /// "{0}", "{1}" in it take the values given, "{Key}" takes what ReplaceDialogContent put for that key.
    /// </summary>
    public class MessageDialogViewModel : ReactiveObservableBase
    {
        readonly string _message;
        readonly Dictionary<string, string> _content = new Dictionary<string, string>();

        /// <summary>A message titled by title, its text from textKey ("{0}" is the title).</summary>
        public MessageDialogViewModel(string title, string textKey) : this(title, "", textKey) { }

        /// <summary>A message titled by title (a text key or the text), its text from textKey ("{0}" is the title, "{1}" the detail).</summary>
        public MessageDialogViewModel(string title, string detail, string textKey)
        {
            Title = Translate(title);
            _message = Fill(Translate(textKey), title, detail);
        }

        /// <summary>A message of two lines: the text of textKey1 with value1 for "{0}", then that of textKey2 with value2.</summary>
        public MessageDialogViewModel(string value1, string value2, string textKey1, string textKey2)
        {
            _message = Fill(Translate(textKey1), value1) + Environment.NewLine + Fill(Translate(textKey2), value2);
        }

        public string Title { get; }

        /// <summary>The text, with the contents put in by ReplaceDialogContent.</summary>
        public string Message => _content.Aggregate(_message, (text, c) => text.Replace("{" + c.Key + "}", c.Value));

        public bool IsModal { get; set; }

        public LDMessageBoxImage? Image { get; set; }

        /// <summary>The buttons offered, each with the result it closes the dialog with and its text.</summary>
        public IReadOnlyList<(LDMessageBoxResult Result, string Text)> Buttons { get; set; }

        /// <summary>Puts value in for the key: in the text ("{key}") and as the key's translation.</summary>
        public void ReplaceDialogContent(string key, string value) => _content[key] = value;

        /// <summary>The key's text in this dialog (what was put in for it, else its resource text, else the key), with "{name}" filled from parameters.</summary>
        public string TranslateOrDefault(string key, ExpandoObject parameters)
        {
            var text = _content.TryGetValue(key, out var content) ? content : Translate(key);
            return parameters == null ? text : parameters.Aggregate(text, (t, p) => t.Replace("{" + p.Key + "}", p.Value?.ToString()));
        }

        /// <summary>The resource text of key, or key itself when there is none.</summary>
        public static string Translate(string key) => key == null ? null : Resources.ResourceManager.GetString(key, Resources.Culture) ?? key;

        static string Fill(string text, params string[] values)
        {
            for (int i = 0; i < values.Length; i++)
                text = text.Replace("{" + i + "}", values[i]);
            return text;
        }
    }
}
