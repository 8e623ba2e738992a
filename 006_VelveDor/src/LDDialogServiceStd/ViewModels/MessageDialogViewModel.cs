using System.Collections.Generic;
using System.Dynamic;
using BrireTo.SDK.MimeMex.Properties;

namespace BrireTo.SDK.LDDialogServiceStd.ViewModels
{
    /// <summary>
    /// A message to show: its title, its text, and the keys of the localized texts it is made of.
    /// </summary>
    public class MessageDialogViewModel
    {
        readonly Dictionary<string, string> _content = new Dictionary<string, string>();

        public MessageDialogViewModel(string title, string message, params string[] textKeys)
        {
            Title = title;
            Message = message;
            TextKeys = textKeys;
        }

        public string Title { get; }

        public string Message { get; }

        public string[] TextKeys { get; }

        /// <summary>Puts the value in place of the text of the key.</summary>
        public void ReplaceDialogContent(string key, string value)
        {
            _content[key] = value;
        }

        /// <summary>The text of the key (the one put in its place, else the localized one, else the key), its {name}s filled from the arguments.</summary>
        public string TranslateOrDefault(string key, ExpandoObject args)
        {
            var text = _content.TryGetValue(key, out var replaced) ? replaced : Resources.ResourceManager.GetString(key, Resources.Culture) ?? key;
            foreach (var arg in args)
                text = text.Replace("{" + arg.Key + "}", arg.Value?.ToString());
            return text;
        }
    }
}
