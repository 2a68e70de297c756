// Stand-in for the host application's framework: replaces {Token} words in captions and hints with the customer's labels.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text;
using OblaVo.Bacchus.Common.Windows.Views;

namespace OblaVo.Bacchus.Common.Customisation
{
    /// <summary>Gives objects a token format for one of their text properties.</summary>
    public interface ITokenProvider
    {
        void SetTokenFormat(object target, string format);
        string GetTokenFormat(object target);
    }

    /// <summary>
    /// Component that sets one text property (PropertyName: Caption, Hint, Text ...) of registered
    /// objects from a format whose {Token} words are replaced by the customer's labels.
    /// A null format resolves the tokens in the property's current text.
    /// </summary>
    [ProvideProperty("TokenFormat", typeof(object))]
    public class TokenCustomiser : Component, ITokenProvider, ITokenCustomiser
    {
        private readonly Dictionary<object, string> mFormats = new Dictionary<object, string>();
        private readonly List<object> mOrder = new List<object>();
        private string mPropertyName = "Text";

        public TokenCustomiser()
        {
        }

        public TokenCustomiser(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>The text property the customiser sets.</summary>
        public string PropertyName
        {
            get { return mPropertyName; }
            set { mPropertyName = string.IsNullOrEmpty(value) ? "Text" : value; }
        }

        public void SetTokenFormat(object target, string format)
        {
            if (target == null)
            {
                return;
            }
            if (!mFormats.ContainsKey(target))
            {
                mOrder.Add(target);
            }
            mFormats[target] = format;
        }

        public string GetTokenFormat(object target)
        {
            string format;
            return target != null && mFormats.TryGetValue(target, out format) ? format : null;
        }

        /// <summary>Sets the property of every registered object from its format.</summary>
        public void ProcessControls()
        {
            foreach (object target in mOrder)
            {
                PropertyInfo property = target.GetType().GetProperty(mPropertyName, typeof(string));
                if (property == null || !property.CanWrite || !property.CanRead)
                {
                    continue;
                }
                string format = mFormats[target] ?? (string)property.GetValue(target, null);
                if (format == null)
                {
                    continue;
                }
                property.SetValue(target, ResolveTokens(format), null);
            }
        }

        public string ResolveAllTokens(string text)
        {
            return ResolveTokens(text);
        }

        /// <summary>Replaces each {Token} with the label for the token (the customer's, else the host's).</summary>
        public static string ResolveTokens(string text)
        {
            if (string.IsNullOrEmpty(text) || text.IndexOf('{') < 0)
            {
                return text;
            }
            StringBuilder builder = new StringBuilder(text.Length);
            int index = 0;
            while (index < text.Length)
            {
                int open = text.IndexOf('{', index);
                int close = open >= 0 ? text.IndexOf('}', open + 1) : -1;
                if (open < 0 || close < 0)
                {
                    builder.Append(text, index, text.Length - index);
                    break;
                }
                builder.Append(text, index, open - index);
                string token = text.Substring(open + 1, close - open - 1);
                int dummy;
                if (token.Length == 0 || int.TryParse(token.Split(':', ',')[0], out dummy))
                {
                    // A format placeholder such as {0}: left for String.Format.
                    builder.Append(text, open, close - open + 1);
                }
                else
                {
                    builder.Append(LabelForToken(token));
                }
                index = close + 1;
            }
            return builder.ToString();
        }

        /// <summary>Resolves the tokens of a string property of every item in a list.</summary>
        public static void ResolveTokens(IEnumerable items, string propertyName)
        {
            if (items == null)
            {
                return;
            }
            foreach (object item in items)
            {
                if (item == null)
                {
                    continue;
                }
                PropertyInfo property = item.GetType().GetProperty(propertyName);
                if (property == null || !property.CanRead || !property.CanWrite)
                {
                    continue;
                }
                object value = property.GetValue(item, null);
                string text = value as string;
                if (text != null)
                {
                    property.SetValue(item, ResolveTokens(text), null);
                }
            }
        }

        private static string LabelForToken(string token)
        {
            return ClientCustomisationCache.Instance.GetLabel(token);
        }
    }
}
