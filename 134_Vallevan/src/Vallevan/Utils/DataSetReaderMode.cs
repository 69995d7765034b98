/*
 * Selects plain or diffgram output; Plain is 0, so default values mean plain.
 */
namespace Vallevan.Utils 
{
    public enum DataSetReaderMode
    {
        Plain = 0,
        Diffgram
    };
}
