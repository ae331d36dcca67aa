// Stands in for RazorEngine's template base class: the members that the code Razor generates
// calls (Execute, Write, WriteLiteral, WriteTo, WriteLiteralTo, WriteAttribute, DefineSection)
// and Model. Written values are HTML-encoded, literals are not.
using System;
using System.IO;
using System.Text;
using System.Web;

namespace RazorEngine
{
    internal interface ITemplate
    {
        void SetModel(object model);
        string Run();
    }

    public abstract class TemplateBase<T> : ITemplate
    {
        private readonly StringBuilder output = new StringBuilder();

        public T Model { get; set; }

        public abstract void Execute();

        void ITemplate.SetModel(object model) => Model = (T)model;

        string ITemplate.Run()
        {
            output.Clear();
            Execute();
            return output.ToString();
        }

        public void Write(object value) => WriteTo(new StringWriter(output), value);

        public void WriteLiteral(string literal) => output.Append(literal);

        public static void WriteTo(TextWriter writer, object value)
        {
            if (value != null) writer.Write(HttpUtility.HtmlEncode(value.ToString()));
        }

        public static void WriteLiteralTo(TextWriter writer, string literal) => writer.Write(literal);

        // Razor 2 emits attributes holding code as WriteAttribute(name, prefix, suffix, values),
        // each value a Tuple(Tuple(prefix, position), Tuple(value, position), isLiteral).
        public void WriteAttribute(string name, Tuple<string, int> prefix, Tuple<string, int> suffix, params object[] values)
        {
            output.Append(prefix.Item1);
            foreach (var part in values)
            {
                var type = part.GetType();
                var partPrefix = (Tuple<string, int>)type.GetProperty("Item1").GetValue(part);
                var tagged = type.GetProperty("Item2").GetValue(part);
                var value = tagged.GetType().GetProperty("Item1").GetValue(tagged);
                if (value == null) continue;
                output.Append(partPrefix.Item1);
                if ((bool)type.GetProperty("Item3").GetValue(part)) WriteLiteral(value.ToString());
                else Write(value);
            }
            output.Append(suffix.Item1);
        }

        public void DefineSection(string name, Action action) => action();
    }
}
