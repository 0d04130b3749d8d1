/*
 * Keeps one shared ParseXmltv instance in a static field.
 */
namespace MulticastTV
{
    class XmltvParser
    {
        public XmltvParser()
        {
        }

        // Объявляем статический объект
        public static ParseXmltv xmltvparser = new ParseXmltv();
    }
}
