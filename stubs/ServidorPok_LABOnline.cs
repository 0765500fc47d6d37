// Sustituto del servidor de PokéLAB Online, que aquí no se puede tener. Programa de consola que atiende
// por HTTP en 127.0.0.1, en el puerto que recibe, las cuatro operaciones SOAP (document/literal) que llama
// la biblioteca: ObtenerÚltimaVersión, EliminarPokémon, CambiarDeCategoría y ObtenerCategorías. Trabaja
// sobre una copia en memoria del almacén cargada al arrancar (almac_n.xml junto al ejecutable, u otro
// fichero dado como segundo argumento): usuarios con su sesión y sus categorías, pokémon guardados y la
// última versión. Los cambios no se escriben en el fichero.
// Uso: mono ServidorPokéLABOnline.exe <puerto> [almacén.xml]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace PokéLAB.Stubs
{
    static class ServidorPokéLABOnline
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tns = "http://tempuri.org/";
        static XElement Almacén;

        static void Main(string[] args)
        {
            Almacén = XElement.Load(args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "almac_n.xml"));
            HttpListener servidor = new HttpListener();
            servidor.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            servidor.Start();
            Console.WriteLine("Escuchando en http://127.0.0.1:" + args[0] + "/");
            while (true)
            {
                HttpListenerContext c = servidor.GetContext();
                XElement respuesta;
                try
                {
                    XElement petición = XElement.Load(c.Request.InputStream).Element(Soap + "Body").Elements().First();
                    respuesta = new XElement(Tns + (petición.Name.LocalName + "Response"), Atender(petición));
                }
                catch (Exception ex)
                {
                    c.Response.StatusCode = 500;
                    respuesta = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", ex.Message), new XElement("detail"));
                }
                byte[] b = Encoding.UTF8.GetBytes(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                    new XElement(Soap + "Body", respuesta)).ToString(SaveOptions.DisableFormatting));
                c.Response.ContentType = "text/xml; charset=utf-8";
                c.Response.ContentLength64 = b.Length;
                c.Response.OutputStream.Write(b, 0, b.Length);
                c.Response.Close();
            }
        }

        /// <summary>Hace la operación pedida sobre el almacén y devuelve el contenido de la respuesta.</summary>
        static object Atender(XElement p)
        {
            Func<string, string> v = n => (string)p.Element(Tns + n);
            XElement usuario = Almacén.Elements("Usuario").FirstOrDefault(u => (string)u.Attribute("Nombre") == v("usuario"));
            switch (p.Name.LocalName)
            {
                case "ObtenerÚltimaVersión":
                    return new XElement(Tns + "ObtenerÚltimaVersiónResult", new XElement(Tns + "ID", (int)Almacén.Element("ÚltimaVersión")));
                case "ObtenerCategorías":
                    return new XElement(Tns + "ObtenerCategoríasResult", usuario == null ? null :
                        usuario.Elements("Categoría").Select(c => new XElement(Tns + "Categoría", new XElement(Tns + "Nombre", c.Value))));
                case "EliminarPokémon":
                case "CambiarDeCategoría":
                    break;
                default:
                    throw new Exception("Operación desconocida: " + p.Name.LocalName);
            }
            if (usuario == null || (string)usuario.Attribute("Sesión") != v("sesión"))
                throw new Exception("Sesión no válida.");
            XElement pokémon = Almacén.Elements("Pokémon").FirstOrDefault(x => (string)x.Attribute("ID") == v("id") && (string)x.Attribute("Usuario") == v("usuario"));
            if (pokémon == null)
                throw new Exception("El pokémon " + v("id") + " no existe.");
            if (p.Name.LocalName == "EliminarPokémon")
                pokémon.Remove();
            else if (usuario.Elements("Categoría").Any(c => c.Value == v("categoría")))
                pokémon.SetAttributeValue("Categoría", v("categoría"));
            else
                throw new Exception("La categoría " + v("categoría") + " no existe.");
            return null;
        }
    }
}
