/*
 * Compiles a template, fills its property table from name/value pairs and renders it either to a
 * UTF-8 file or to a string. The by-name overloads compile through GetCompiler and hand the result
 * to the compiler overloads, which create a fresh instance on each call. Compile errors are shown
 * in message boxes rather than thrown.
 */
using Jalnora.Helper;

namespace Jalnora.TemplateEngine
{
	public class TemplateUtil
	{
        public static void ApplyTemplate(string templateName, string outputName, object[] properties)
        {
            TemplateCompiler compiler = GetCompiler(templateName);
            if (compiler == null)
            {
                return;
            }
            ApplyTemplate(compiler, outputName, properties);
        }



        public static void ApplyTemplate(TemplateCompiler templateCompiler, string outputName, object[] properties)
        {
            Template instance = templateCompiler.CreateInstance();
            PropertyTable pt = instance.GetTemplateInfo().PropertiesObject;
            // Each element of properties must itself be an object[] whose index 0 is the property
            // name and index 1 its value; otherwise the cast or index throws. A repeated name
            // keeps the last value.
            foreach (object[] pair in properties)
            {
                pt[(string)pair[0]] = pair[1];
            }
            instance.GetTemplateInfo().PropertiesObject = pt;
            // Passing false for append overwrites any existing file, and the using block flushes
            // and closes it even when Render throws.
            using (System.IO.TextWriter writer = new System.IO.StreamWriter(outputName, false, System.Text.Encoding.UTF8))
            {
                instance.Render(writer);
            }
        }
        public static string ApplyTemplate(string templateName, object[] properties)
		{
            TemplateCompiler compiler = GetCompiler(templateName);
            if (compiler == null)
            {
                return string.Empty;
            }
            return ApplyTemplate(compiler, properties);
		}

        public static string ApplyTemplate(TemplateCompiler templateCompiler, object[] properties)
        {
            Template instance = templateCompiler.CreateInstance();
            PropertyTable pt = instance.GetTemplateInfo().PropertiesObject;
            foreach (object[] pair in properties)
            {
                pt[(string)pair[0]] = pair[1];
            }
            instance.GetTemplateInfo().PropertiesObject = pt;
            // The whole rendered output is held in memory before being returned.
            System.IO.StringWriter writer = new System.IO.StringWriter();
            instance.Render(writer);
            return writer.ToString();
        }

        public static TemplateCompiler GetCompiler(string templatePath)
        {
            TemplateCompiler compiler = new TemplateCompiler(templatePath, false);
            compiler.Compile();
            // On failure the user sees a message box and null is returned; ApplyTemplate by name
            // then writes nothing, or returns an empty text.
            if (compiler.Errors.Count == 0)
            {
                return compiler;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Error compiling Template: "+ templatePath);
                string err = "";
                // At most the first ten errors are joined with newlines, so a template with
                // fifteen errors shows ten lines in the second box.
                for (int count = 0; count < compiler.Errors.Count && count < 10; count++)
                {
                    err = err + compiler.Errors[count].ToString()+"\n";
                }
                System.Windows.Forms.MessageBox.Show(err);
                return null;
            }
        }


    }
}
