using System;
using System.Text.RegularExpressions;

namespace Jalnora.Common.Helpers.Strings
{
    public static class StringPatternHelper
    {
        public static bool IsPattern(string namePattern)
        {
            // Any of ',', ';', '*' or '?' makes the text a pattern. A null pattern throws.
            return namePattern.IndexOfAny(new char[] { ',', ';', '*', '?' }) >= 0;
        }

        /*
         *  ¿Como calcula un MatchPrefix y MatchElements?
         *  Sea NAME la lista capturada desde el VS, que contiene las propiedades
         *  Name y Descripción, concadenados por el caracter espacio (' ').
         *  Ej: 'WorkWithOption Lista de Opciones'
         * 
         */
        public static bool MatchPattern(string name, string description, string namePattern)
        {
            // A blank pattern matches everything. Plain text is a case-insensitive prefix match on
            // the name only; the description is ignored.
            if (namePattern.Trim().Length == 0) return true;
            if (!IsPattern(namePattern))
            {
                return name.StartsWith(namePattern, StringComparison.InvariantCultureIgnoreCase);
            }

            #region Expresiones regulares para reemplazar:
            //MatchSearch se trata de la forma: Criterio1;Criterio2;CriterioN
            //                                  [LIST PATTERN 1];[LIST PATTERN 2];[LIST PATTERN N]
            //                                  LIST PATTERN. Si empieza por el token ',' (una coma seguida de cualquier cantidad de espacios),
            //                                  está refiriéndose a los campos Name y Descripción.Sino es una palabra aislada
            //LIST PATTERN: Se trata de una lista de tokens,  palabras o PATERNES separados por coma ',' donde debe existir
            //              una coincidecia exacta del patron.
            //PATTERN: Se utilizan los comodines '*' (acpetar cualquier cantidad de caracteres)o '?' (aceptar exactamente un caracter).

            #endregion

            string[] searchs = namePattern.Split(';');
            //Le damos un alcance de busqueda local al resultado de la asignaión.
            bool uberResult = false;

            // Each ';' search is tried, and the call is true if any one of them matches.
            foreach (string keyPattern in searchs)
            {
                bool result = false;

                // A ",:" search returns at once with a description prefix match, whatever the
                // earlier searches gave and without trying later ones.
                if (keyPattern.StartsWith(",:"))
                {
                    return description.StartsWith(keyPattern.Substring(2), StringComparison.InvariantCultureIgnoreCase);
                }
                else
                {
                    // An empty or blank search counts as a match, so "abc;" matches every item.
                    result = true;
                    if (keyPattern.Trim().Length > 0)
                    {
                        // Every comma-separated term in one search must match the name or the
                        // description.
                        string[] patterns = keyPattern.Split(',');

                        foreach (string pattern in patterns)
                        {
                            if (pattern.IndexOfAny(new char[] { '*', '?' }) >= 0)
                            {
                                string matchPattern = Regex.Escape(pattern).Replace(@"\*", ".*");
                                matchPattern = matchPattern.Replace(@"\?", ".");
                                // Anchored, so the whole name or description must match: "Work*"
                                // matches "WorkWithOption" but not "MyWork".
                                matchPattern = "^" + matchPattern + "$";

                                if (!Regex.IsMatch(name, matchPattern, RegexOptions.IgnoreCase) &&
                                    !Regex.IsMatch(description, matchPattern, RegexOptions.IgnoreCase))
                                {
                                    result = false;
                                    break;
                                }
                            }
                            else if (pattern.Length > 0 && name.IndexOf(pattern, 0, StringComparison.InvariantCultureIgnoreCase) < 0 && description.IndexOf(pattern, 0, StringComparison.InvariantCultureIgnoreCase) < 0)
                            {
                                result = false;
                                break;

                            }
                        }
                    }
                }

                uberResult = uberResult || result; //Al menos debe ocurrir una sola vez.
            }

            return uberResult;
        }
    }
}
