// Stands in for RazorEngine's static Razor class (Razor.Parse(template, model)): the template is
// parsed with System.Web.Razor, compiled with the C# compiler into a TemplateBase<TModel> class
// and run against the model. A leading "@model Type" line names TModel. Compiled templates are
// kept per template text.
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Web.Razor;
using System.Web.Razor.Generator;
using Microsoft.CSharp;

namespace RazorEngine
{
    public static class Razor
    {
        private static readonly ConcurrentDictionary<string, Type> Compiled = new ConcurrentDictionary<string, Type>();

        public static string Parse(string razorTemplate, object model)
        {
            var type = Compiled.GetOrAdd(razorTemplate, t => Compile(t, model?.GetType() ?? typeof(object)));
            var template = (ITemplate)Activator.CreateInstance(type);
            template.SetModel(model);
            return template.Run();
        }

        private static Type Compile(string razorTemplate, Type modelType)
        {
            var modelName = modelType.FullName.Replace('+', '.');
            var body = razorTemplate;
            if (body.StartsWith("@model "))
            {
                var end = body.IndexOf('\n');
                modelName = body.Substring(7, (end < 0 ? body.Length : end) - 7).Trim();
                body = end < 0 ? string.Empty : body.Substring(end + 1);
            }

            var className = "Template" + Guid.NewGuid().ToString("N");
            var host = new RazorEngineHost(new CSharpRazorCodeLanguage())
            {
                DefaultBaseClass = "RazorEngine.TemplateBase<" + modelName + ">",
                DefaultNamespace = "RazorEngine.Compiled",
                DefaultClassName = className,
                GeneratedClassContext = new GeneratedClassContext("Execute", "Write", "WriteLiteral", "WriteTo", "WriteLiteralTo", null, "DefineSection")
            };
            foreach (var ns in new[] { "System", "System.Linq", "System.Collections.Generic" })
                host.NamespaceImports.Add(ns);

            GeneratorResults generated;
            using (var reader = new StringReader(body))
                generated = new RazorTemplateEngine(host).GenerateCode(reader);
            if (!generated.Success)
                throw new InvalidOperationException("Template parse error: " + string.Join("; ", generated.ParserErrors.Select(e => e.Message + " at " + e.Location)));

            var parameters = new CompilerParameters { GenerateInMemory = true };
            foreach (var assembly in new[] { typeof(object).Assembly, typeof(Uri).Assembly, typeof(Enumerable).Assembly, typeof(Razor).Assembly, modelType.Assembly })
                if (!parameters.ReferencedAssemblies.Contains(assembly.Location))
                    parameters.ReferencedAssemblies.Add(assembly.Location);
            CompilerResults results;
            using (var provider = new CSharpCodeProvider())
                results = provider.CompileAssemblyFromDom(parameters, generated.GeneratedCode);
            if (results.Errors.HasErrors)
                throw new InvalidOperationException("Template compile error: " + string.Join("; ", results.Errors.Cast<CompilerError>().Where(e => !e.IsWarning).Select(e => e.ErrorText)));
            return results.CompiledAssembly.GetType("RazorEngine.Compiled." + className);
        }
    }
}
