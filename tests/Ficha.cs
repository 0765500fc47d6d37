/*
 * Checks the two Pokémon cards, PPkm and the online PPokémon: their label texts, the IV-sum
 * warning, what they paint on the real screen, dragging with the left button, and the context menu
 * actions against the local test server. ConDiálogos answers modal dialogs from a WinForms timer,
 * because a modal loop blocks the test thread until the dialog closes. Arrastrado reads Mono's
 * internal X11 drag state through reflection on a second thread and ends the drag loop.
 * DibujadaEnPantalla and Dibujado copy the screen and look for pixels of an expected colour. The
 * shared configuration is restored after the tests that change it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web.Services.Protocols;
using System.Windows.Forms;
using PokéLAB.Generación_5;
using PokéLAB.Generación_5.Laboratorio;
using PokéLAB.Online;
using Xunit;

namespace PokéLAB.Tests
{
	public class Ficha
	{
		public Ficha()
		{
			if (!Pokédex.Cargado) Pokédex.Cargar();
		}

		static Pkm Chansey(byte últimoIV, uint objeto)
		{
			Pkm p = new Pkm { Pokémon = 113, Mote = "Suertudo", Naturaleza = EnumNaturalezas.MODESTA, Habilidad = 30, Objeto = objeto };
			// Five IVs of 31 plus últimoIV set the sum. With 4 the sum is 155 + 4 = 159.
			p.IVs = new byte[] { 31, 31, 31, 31, 31, últimoIV };
			p.Nivel = 50;
			return p;
		}

		/// <summary>Hace la acción respondiendo desde un temporizador a cada diálogo modal que se abra.</summary>
		static void ConDiálogos(Action acción, Action<Form> responder)
		{
			System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 50 };
			// The timer ticks on the UI thread inside the modal message loop. ToArray takes a
			// snapshot, because answering a dialog can close it and change OpenForms during the
			// loop.
			t.Tick += (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) responder(f); };
			t.Start();
			// The timer is disposed in finally so it stops answering dialogs opened by later code.
			try { acción(); }
			finally { t.Dispose(); }
		}

		/// <summary>
		/// Lo que arrastra la acción, o null si no arrastra. El bucle de arrastre de Mono en X11 no acaba sin ratón:
		/// otro hilo lee sus datos y lo termina.
		/// </summary>
		static object Arrastrado(Control control, Action acción)
		{
			BindingFlags bf = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
			// The field names used here are internal to Mono's X11 driver, so the lookups fail on
			// any other driver.
			object driver = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetField("driver", bf).GetValue(null);
			object dnd = driver.GetType().GetFields(bf).First(f => f.FieldType.Name == "X11Dnd").GetValue(driver);
			FieldInfo arrastrando = dnd.GetType().GetField("tracking", bf), datosArrastre = dnd.GetType().GetField("drag_data", bf);
			object datos = null;
			bool terminado = false;
			Thread hilo = new Thread(() =>
			{
				while (!terminado && !(bool)arrastrando.GetValue(dnd)) Thread.Sleep(20);
				// If the action ended without starting a drag, datos stays null and the helper
				// returns it.
				if (terminado) return;
				object d = datosArrastre.GetValue(dnd);
				datos = d.GetType().GetField("Data", bf | BindingFlags.Public).GetValue(d);
				// Clearing the tracking flag ends the drag loop, and the empty BeginInvoke posts a
				// message so the loop wakes and sees the cleared flag.
				arrastrando.SetValue(dnd, false);
				control.BeginInvoke((Action)(() => { }));
			});
			hilo.Start();
			acción();
			terminado = true;
			// Join makes sure datos has been written before it is returned.
			hilo.Join();
			return datos;
		}

		[Theory]
		[InlineData(159, true)]
		[InlineData(160, false)]
		public void FichaMuestraElRegistro(int avisoSumaIVs, bool aviso)
		{
			// The shared threshold is saved and restored in finally. With a sum of 159, threshold
			// 159 shows the warning and 160 hides it, so reaching the threshold counts.
			int anterior = PropiedadesAplicación.Configuración.AvisoSumaIVs;
			PropiedadesAplicación.Configuración.AvisoSumaIVs = avisoSumaIVs;
			try
			{
				PPkm ficha = new PPkm { Pokémon = Chansey(4, 256) };
				Assert.Equal(new[] { "Suertudo", "Nv. 50", "Modesta", "Cura Natural" }, new[] { ficha.lNombre.Text, ficha.lNivel.Text, ficha.lNaturaleza.Text, ficha.lHabilidad.Text });
				Assert.Equal("31 31 31 31 31 4", string.Join(" ", ficha.pIV.Controls.Cast<Control>().Select(c => c.Text)));
				Assert.Equal(aviso, ficha.pAvisoSumaIVs.Visible);
				Assert.True(ficha.pbObjeto.Visible);
				Assert.False(ficha.cSeleccionado.Visible);

				// Item 0 hides the item picture, and Seleccionable shows the selection box.
				ficha.Pokémon = Chansey(4, 0);
				ficha.Seleccionable = true;
				Assert.False(ficha.pbObjeto.Visible);
				Assert.True(ficha.cSeleccionado.Visible);
			}
			finally { PropiedadesAplicación.Configuración.AvisoSumaIVs = anterior; }
		}

		/// <summary>
		/// Comprueba en la pantalla de Xvfb que la ficha, dentro de sus límites, dibuja la imagen y el texto de cada etiqueta
		/// </summary>
		static void DibujadaEnPantalla(PPkm ficha, params string[] textos)
		{
			// límites includes the card's border, while cliente covers only its client area.
			Rectangle límites = ficha.Parent.RectangleToScreen(ficha.Bounds), cliente = ficha.RectangleToScreen(ficha.ClientRectangle);
			using (Bitmap pantalla = new Bitmap(límites.Width, límites.Height))
			{
				// CopyFromScreen reads real pixels, so the form must already be shown and painted.
				using (Graphics g = Graphics.FromImage(pantalla)) g.CopyFromScreen(límites.Location, Point.Empty, límites.Size);
				// The labels are listed in the order that the textos argument uses: the four
				// labels, then the IV labels.
				Control[] etiquetas = new Control[] { ficha.lNombre, ficha.lNivel, ficha.lNaturaleza, ficha.lHabilidad }.Concat(ficha.pIV.Controls.Cast<Control>()).ToArray();
				Assert.Equal(textos, etiquetas.Select(e => e.Text));
				// La imagen instalada es roja; el texto, oscuro
				Assert.True(Dibujado(pantalla, ficha.pImagen, límites, cliente, c => c.R > 200 && c.G < 80 && c.B < 80), "imagen sin dibujar");
				foreach (Control e in etiquetas)
					Assert.True(Dibujado(pantalla, e, límites, cliente, c => c.GetBrightness() < 0.4), e.Name + " sin texto dibujado");
			}
		}

		/// <summary>Si el control queda dentro de los límites de la ficha y deja en su parte visible algún punto del color</summary>
		static bool Dibujado(Bitmap pantalla, Control control, Rectangle límites, Rectangle cliente, Func<Color, bool> color)
		{
			// The control must lie inside the card. Its area is then clipped to the card's client
			// area and shifted into bitmap coordinates, so border pixels are not counted.
			Rectangle r = control.RectangleToScreen(control.ClientRectangle);
			Assert.True(límites.Contains(r), control.Name + " fuera de la ficha: " + r);
			r.Intersect(cliente);
			r.Offset(-límites.X, -límites.Y);
			for (int x = r.Left; x < r.Right; x++)
				for (int y = r.Top; y < r.Bottom; y++)
					if (color(pantalla.GetPixel(x, y))) return true;
			// An empty intersection, or no matching pixel, gives false.
			return false;
		}

		[Fact]
		public void FichasDelMiembroDeUnEquipoEnPantalla()
		{
			PO equipo = new PO();
			equipo.Cargar(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "equipo.tp"));
			Pkm chansey = equipo.Pokémons[0].ExportarAPkm();
			// Imagen frontal de la especie instalada junto al ejecutable
			bool carpeta = Directory.Exists(Pokédex.DIR);
			// The extension follows the Animaciones setting.
			string imagen = Path.Combine(Pokédex.DIR, "frente", "113" + (PropiedadesAplicación.Configuración.Animaciones ? ".gif" : ".png"));
			Directory.CreateDirectory(Path.GetDirectoryName(imagen));
			using (Bitmap roja = new Bitmap(32, 32))
			{
				using (Graphics g = Graphics.FromImage(roja)) g.Clear(Color.Red);
				roja.Save(imagen);
			}
			try
			{
				using (Form f = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), Size = new Size(400, 200) })
				{
					PPkm ficha = new PPkm { Pokémon = chansey, Location = new Point(10, 10) };
					PPokémon fichaEnLínea = new PPokémon { Pokémon = chansey, Location = new Point(200, 10) };
					f.Controls.Add(ficha);
					f.Controls.Add(fichaEnLínea);
					f.Show();
					// Pumps messages for about 200 ms so both cards paint before the screen is
					// copied.
					for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(20); }
					// These IV values come from the first member of equipo.tp, and both card types
					// must show the same texts.
					string[] textos = { "Suertudo", "Nv. 50", "Modesta", "Cura Natural", "31", "20", "31", "10", "31", "31" };
					DibujadaEnPantalla(ficha, textos);
					DibujadaEnPantalla(fichaEnLínea, textos);
				}
			}
			finally
			{
				File.Delete(imagen);
				if (!carpeta) Directory.Delete(Pokédex.DIR, true);
			}
		}

		[Fact]
		public void FichaArrastraElRegistroConElBotónIzquierdo()
		{
			using (Form f = new Form())
			{
				PPkm ficha = new PPkm { Pokémon = Chansey(4, 0) };
				f.Controls.Add(ficha);
				f.Show();
				// A right-button move drags nothing. A left-button move drags the card's own Pkm
				// instance.
				Assert.Null(Arrastrado(ficha, () => ficha.pImagen_MouseMove(ficha.pImagen, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0))));
				Assert.Same(ficha.Pokémon, Arrastrado(ficha, () => ficha.pImagen_MouseMove(ficha.pImagen, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0))));
			}
		}

		/// <summary>Ficha en línea del pokémon 1 del almacén de muestra, en un formulario visible.</summary>
		static PPokémon FichaEnLínea(Form f, long id)
		{
			// The ID decides which menu items are enabled, and the category must be one the sample
			// store knows.
			PPokémon ficha = new PPokémon { Pokémon = Chansey(4, 0), ID = id, Categoría = "Equipo" };
			f.Controls.Add(ficha);
			f.Show();
			return ficha;
		}

		[Theory]
		[InlineData(0, true)]
		[InlineData(-1, false)]
		public void MenúSegúnElID(long id, bool activo)
		{
			using (Form f = new Form())
			{
				PPokémon ficha = FichaEnLínea(f, id);
				ficha.ContextMenuStrip.Show(ficha, 0, 0);
				// ID 0 enables both items and -1 disables them. Editable false then disables the
				// whole menu.
				Assert.Equal(new[] { activo, activo }, ficha.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(i => i.Enabled));
				ficha.ContextMenuStrip.Close();
				ficha.Editable = false;
				Assert.False(ficha.ContextMenuStrip.Enabled);
			}
		}

		[Fact]
		public void EliminarEnElServicio()
		{
			using (new ServidorPruebas())
			using (Form f = new Form())
			{
				PPokémon ficha = FichaEnLínea(f, 1);
				int eliminado = 0;
				ficha.Eliminado += (s, e) => eliminado++;
				// Item 0 deletes the Pokémon, and the confirmation is answered Yes.
				ConDiálogos(() => ficha.ContextMenuStrip.Items[0].PerformClick(), d => d.DialogResult = DialogResult.Yes);
				Assert.Equal(1, eliminado);
				// A second deletion of ID 1 fails on the server, which proves the card really
				// called the service.
				Assert.Throws<SoapException>(() => ServiciosPokéLAB.Servicios.Pokémons.EliminarPokémon(ServiciosPokéLAB.Sesión.Usuario, ServiciosPokéLAB.Sesión.ID, 1));
			}
		}

		[Fact]
		public void CambiarDeCategoríaEnElServicio()
		{
			using (new ServidorPruebas())
			using (Form f = new Form())
			{
				PPokémon ficha = FichaEnLínea(f, 1);
				int cambios = 0;
				object[] ofrecidas = null;
				ficha.CambioDeCategoría += (s, e) => cambios++;
				// Item 1 opens a VSeleccionar with the categories offered by the service. Choosing
				// index 1 and OK completes the change.
				ConDiálogos(() => ficha.ContextMenuStrip.Items[1].PerformClick(), d =>
				{
					Componentes.VSeleccionar v = Assert.IsType<Componentes.VSeleccionar>(d);
					ofrecidas = v.ElementosDisponibles;
					v.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
					v.DialogResult = DialogResult.OK;
				});
				Assert.Equal(new object[] { "Equipo", "Crianza" }, ofrecidas);
				Assert.Equal(1, cambios);
			}
		}

		[Theory]
		[InlineData(0, "No se pudo eliminar el pokémon:\r\nSesión no válida.")]
		[InlineData(1, "No se pudo cambiar de categoría:\r\nSesión no válida.")]
		public void RechazoDelServicio(int opción, string mensaje)
		{
			using (new ServidorPruebas())
			using (Form f = new Form())
			{
				// The session differs from the 1234 the server setup writes. It is set after the
				// server starts, so Dispose still restores the original value.
				PropiedadesAplicación.Configuración.SesiónPokéLABOnline = 9999;
				PPokémon ficha = FichaEnLínea(f, 1);
				int avisos = 0;
				ficha.Eliminado += (s, e) => avisos++;
				ficha.CambioDeCategoría += (s, e) => avisos++;
				List<string> mensajes = new List<string>();
				ConDiálogos(() => ficha.ContextMenuStrip.Items[opción].PerformClick(), d =>
				{
					// El cuadro de mensaje de Mono dibuja el texto él mismo: se lee de su campo
					mensajes.Add(d.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(d) as string);
					// The selector is confirmed with OK so the category flow reaches the service,
					// and other dialogs are answered Yes.
					d.DialogResult = d is Componentes.VSeleccionar ? DialogResult.OK : DialogResult.Yes;
				});
				// A rejected call raises neither event. It only shows the error message.
				Assert.Equal(0, avisos);
				Assert.Contains(mensaje, mensajes);
			}
		}

		[Fact]
		public void ArrastrarLaFichaEnLínea()
		{
			using (Form f = new Form())
			{
				PPokémon ficha = FichaEnLínea(f, 7);
				// The online card drags a Pokémons.Pokémon built from its ID, its category and the
				// same Datos array.
				Pokémons.Pokémon p = Assert.IsType<Pokémons.Pokémon>(Arrastrado(ficha, () => ficha.pImagen_MouseMove(ficha.pImagen, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0))));
				Assert.Equal(7, p.ID);
				Assert.Equal("Equipo", p.Categoría);
				Assert.Same(ficha.Pokémon.Datos, p.Datos);
			}
		}
	}
}
