/*
 * Runs a T4 template file through Mono.TextTemplating. The model reaches the template as its
 * parameter named Model, through the generator's session, and the model's assembly is added to the
 * template's references. Returns the generated text, or the template's errors when it fails.
 */
using Mono.TextTemplating;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Linq;

namespace PRIRATIX.CodeGenerate.T4
{
    public class T4CodeGenerate
    {
        public static string CreateClass(object model, string templatePath)
        {
            TemplateGenerator generator = new TemplateGenerator();
            generator.GetOrCreateSession()["Model"] = model;
            generator.Refs.Add(model.GetType().Assembly.Location);
            string outputFile = templatePath;
            string output;
#pragma warning disable CS0618
            if (generator.ProcessTemplate(templatePath, File.ReadAllText(templatePath), ref outputFile, out output))
                return output;
#pragma warning restore CS0618
            return string.Join(Environment.NewLine, generator.Errors.Cast<CompilerError>().Select(err => err.ToString()));
        }
    }
}
