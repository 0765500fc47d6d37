/*
 * Holds one trainer's team of six Pokémon and moves it between memory and a team XML file. The
 * constructor fills six POPokémon slots. Cargar overwrites those slots and the trainer fields from
 * a Team element, Guardar writes the same fields back in the layout Cargar reads, and
 * ToStringDetalle builds a text summary. Callers edit the slots directly through Pokémons, and
 * each of the three methods walks all six.
 */
namespace PokéLAB.Generación_5.Laboratorio
{
    public class PO
    {
        public byte Generación
        {
            set { _Generación = value; }
            get { return _Generación; }
        }

        public int Versión
        {
            set { _Versión = value; }
            get { return _Versión; }
        }

        public string NombreEntrenador
        {
            set { _NombreEntrenador = value; }
            get { return _NombreEntrenador; }
        }

        public uint Avatar
        {
            set { _Avatar = value; }
            get { return _Avatar; }
        }

        public string Categoría
        {
            set { _Categoría = value; }
            get { return _Categoría; }
        }

        public string MensajeInformaciónEntrenador
        {
            set { _MensajeInformaciónEntrenador = value; }
            get { return _MensajeInformaciónEntrenador; }
        }

        public string MensajeVictoria
        {
            set { _MensajeVictoria = value; }
            get { return _MensajeVictoria; }
        }

        public string MensajeDerrota
        {
            set { _MensajeDerrota = value; }
            get { return _MensajeDerrota; }
        }

        /// <summary>
        /// Returns the array itself, not a copy, so callers change the team by editing or replacing
        /// its slots; its length stays six.
        /// </summary>
        public POPokémon[] Pokémons { get { return _Pokémons; } }

        /// <summary>
        /// These defaults are what Guardar writes if Cargar has never been called: generation 5,
        /// version 1, avatar 1 and empty texts.
        /// </summary>
        private byte _Generación = 5;
        private int _Versión = 1;
        private string _NombreEntrenador = "";
        private uint _Avatar = 1;
        private string _Categoría = "";
        private string _MensajeInformaciónEntrenador = "";
        private string _MensajeVictoria = "";
        private string _MensajeDerrota = "";
        private POPokémon[] _Pokémons = new POPokémon[6];

        public const string ExtensiónFichero = "tp";
        /// <summary>
        /// The filter text has the file-dialog "description|pattern" form, and its pattern matches
        /// ExtensiónFichero.
        /// </summary>
        public const string FiltroFichero = "Archivos Pokémon Online|*.tp";

        /// <summary>
        /// Every slot is filled up front so that Cargar, Guardar and ToStringDetalle can use each
        /// slot without null checks.
        /// </summary>
        public PO()
        {
            for (int i = 0; i < _Pokémons.Length; i++)
            {
                _Pokémons[i] = new POPokémon();
            }
        }

        /// <summary>
        /// Reads the first Team element of the file and copies its attributes, its first Trainer
        /// and its first six Pokemon into this object and the existing slots. GetAttribute returns
        /// an empty string for a missing attribute, and Convert turns an empty or non-numeric
        /// string into a FormatException, so every numeric attribute must be present. The lists are
        /// indexed without checks, so the file needs at least six Pokemon elements.
        /// </summary>
        public void Cargar(string fichero)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlNodeList xmlNodeList;
            System.Xml.XmlNodeList xmlNodeListPokémons = null;
            System.Xml.XmlNodeList xmlNodeListMovimientos = null;
            System.Xml.XmlNodeList xmlNodeListIVs = null;
            System.Xml.XmlNodeList xmlNodeListEVs = null;
            System.Xml.XmlElement elemento = null, elementoAuxiliar;
            POPokémon p = null;

            // With no resolver, external DTDs or entities referenced by the file are not fetched
            // during Load.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(fichero);
            // GetElementsByTagName searches the whole document in document order, so index 0 is
            // the first Team however deeply it is nested.
            xmlNodeList = xmlDoc.GetElementsByTagName("Team");
            elemento = (System.Xml.XmlElement)xmlNodeList[0];

            _Versión = System.Convert.ToInt32(elemento.GetAttribute("version"));
            _Generación = System.Convert.ToByte(elemento.GetAttribute("gen"));
            _Categoría = elemento.GetAttribute("defaultTier");

            System.Xml.XmlNodeList xmlNodeListEntrenador = ((System.Xml.XmlElement)xmlNodeList[0]).GetElementsByTagName("Trainer");
            elementoAuxiliar = (System.Xml.XmlElement)xmlNodeListEntrenador[0];

            _NombreEntrenador = elementoAuxiliar.InnerText;
            _MensajeDerrota = elementoAuxiliar.GetAttribute("loseMsg");
            _Avatar = System.Convert.ToUInt32(elementoAuxiliar.GetAttribute("avatar"));
            _MensajeVictoria = elementoAuxiliar.GetAttribute("winMsg");
            _MensajeInformaciónEntrenador = elementoAuxiliar.GetAttribute("infoMsg");

            // The search starts from the Team element, so Pokemon elements outside it are ignored,
            // and a seventh or later Pokemon is never read.
            xmlNodeListPokémons = ((System.Xml.XmlElement)xmlNodeList[0]).GetElementsByTagName("Pokemon");
            for (int i = 0; i < _Pokémons.Length; i++)
            {
                elemento = (System.Xml.XmlElement)xmlNodeListPokémons[i];
                p = _Pokémons[i];

                p.Objeto = System.Convert.ToUInt32(elemento.GetAttribute("Item"));
                p.Habilidad = System.Convert.ToByte(elemento.GetAttribute("Ability"));
                p.Número = System.Convert.ToUInt32(elemento.GetAttribute("Num"));
                p.Naturaleza = (EnumNaturalezas)System.Convert.ToByte(elemento.GetAttribute("Nature"));
                p.Brillante = elemento.GetAttribute("Shiny") == "1";
                p.Mote = elemento.GetAttribute("Nickname");
                p.Forma = System.Convert.ToByte(elemento.GetAttribute("Forme"));
                p.Felicidad = System.Convert.ToByte(elemento.GetAttribute("Happiness"));
                p.Nivel = System.Convert.ToByte(elemento.GetAttribute("Lvl"));
                // Only "2" loads as female; any other Gender value, such as a genderless "0",
                // loads as not female, and Guardar writes it back as "1".
                p.SexoMacho = elemento.GetAttribute("Gender") != "2";

                // Move, DV and EV are found by tag name within this Pokemon, so their order among
                // its children does not matter. Each list must still hold at least as many entries
                // as the matching array.
                xmlNodeListMovimientos = ((System.Xml.XmlElement)xmlNodeListPokémons[i]).GetElementsByTagName("Move");
                for (int j = 0; j < p.Movimientos.Length; j++)
                {
                    elemento = (System.Xml.XmlElement)xmlNodeListMovimientos[j];
                    p.Movimientos[j] = System.Convert.ToUInt32(elemento.InnerText);
                }

                xmlNodeListIVs = ((System.Xml.XmlElement)xmlNodeListPokémons[i]).GetElementsByTagName("DV");
                for (int j = 0; j < p.IVs.Length; j++)
                {
                    elemento = (System.Xml.XmlElement)xmlNodeListIVs[j];
                    p.IVs[j] = System.Convert.ToByte(elemento.InnerText);
                }

                xmlNodeListEVs = ((System.Xml.XmlElement)xmlNodeListPokémons[i]).GetElementsByTagName("EV");
                for (int j = 0; j < p.EVs.Length; j++)
                {
                    elemento = (System.Xml.XmlElement)xmlNodeListEVs[j];
                    p.EVs[j] = System.Convert.ToByte(elemento.InnerText);
                }
            }
        }

        /// <summary>
        /// Writes the team as hand-built XML in UTF-8. Text values are escaped, so a name or
        /// message containing a quote, '&amp;' or '&lt;' loads back unchanged.
        /// </summary>
        public void Guardar(string fichero)
        {
            // Passing false for append overwrites any existing file, and Encoding.UTF8 also writes
            // a byte-order mark at the start.
            System.IO.StreamWriter streamWriterFichero = new System.IO.StreamWriter(fichero, false, System.Text.Encoding.UTF8);
            POPokémon p = null;

            // No XML declaration is written, and Load reads the UTF-8 text without one. Numbers go
            // out through their default ToString, which Cargar's Convert calls parse back.
            streamWriterFichero.WriteLine("<Team version=\"" + _Versión + "\" gen=\"" + _Generación + "\" defaultTier=\"" + System.Security.SecurityElement.Escape(_Categoría) + "\">");
            streamWriterFichero.WriteLine("\t<Trainer loseMsg=\"" + System.Security.SecurityElement.Escape(_MensajeDerrota) + "\" avatar=\"" + _Avatar + "\" winMsg=\"" + System.Security.SecurityElement.Escape(_MensajeVictoria) + "\" infoMsg=\"" + System.Security.SecurityElement.Escape(_MensajeInformaciónEntrenador) + "\">" + System.Security.SecurityElement.Escape(_NombreEntrenador) + "</Trainer>");

            for (int i = 0; i < _Pokémons.Length; i++)
            {
                p = _Pokémons[i];

                // Nature goes out as its byte value and Shiny as "1" or "0", the forms Cargar
                // parses, so both come back unchanged after a save and load.
                streamWriterFichero.WriteLine("\t<Pokemon Item=\"" + p.Objeto + "\" Ability=\"" + p.Habilidad + "\" Num=\"" + p.Número + "\" Nature=\"" + ((byte)p.Naturaleza) + "\" Shiny=\"" + (p.Brillante ? "1" : "0") + "\" Nickname=\"" + System.Security.SecurityElement.Escape(p.Mote) + "\" Forme=\"" + p.Forma + "\" Happiness=\"" + p.Felicidad + "\" Lvl=\"" + p.Nivel + "\" Gender=\"" + (p.SexoMacho ? "1" : "2") + "\">");

                for (int j = 0; j < p.Movimientos.Length; j++)
                {
                    streamWriterFichero.WriteLine("\t\t<Move>" + p.Movimientos[j] + "</Move>");
                }

                for (int j = 0; j < p.IVs.Length; j++)
                {
                    streamWriterFichero.WriteLine("\t\t<DV>" + p.IVs[j] + "</DV>");
                }

                for (int j = 0; j < p.EVs.Length; j++)
                {
                    streamWriterFichero.WriteLine("\t\t<EV>" + p.EVs[j] + "</EV>");
                }

                streamWriterFichero.WriteLine("\t</Pokemon>");
            }

            streamWriterFichero.WriteLine("</Team>");
            streamWriterFichero.Flush();
            streamWriterFichero.Close();
        }

        /// <summary>
        /// Builds the trainer name, then the info, win and lose messages, then one block per
        /// Pokémon whose number is 1 to 649, joined by "\r\n" with no trailing break. Slots left at
        /// the default number 0 are skipped, so a team with two filled slots gives four header
        /// lines plus two blocks.
        /// </summary>
        public string ToStringDetalle()
        {
            string str;
            int i;

            str = _NombreEntrenador + "\r\nInformación:" + _MensajeInformaciónEntrenador + "\r\nVictoria: " + _MensajeVictoria + "\r\nDerrota: " + _MensajeDerrota;

            for (i = 0; i < _Pokémons.Length; i++)
            {
                if (_Pokémons[i].Número >= 1 && _Pokémons[i].Número <= 649)
                {
                    str += "\r\n" + _Pokémons[i].ToStringDetalle();
                }
            }

            return str;
        }
    }
}
