namespace PokéLAB.Generación_5.Laboratorio
{
    partial class PPkm
    {
        /// <summary> 
        /// Variable del diseñador requerida.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpiar los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben eliminar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar 
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.pImagen = new System.Windows.Forms.PictureBox();
            this.lNombre = new System.Windows.Forms.Label();
            this.lNivel = new System.Windows.Forms.Label();
            this.lNaturaleza = new System.Windows.Forms.Label();
            this.lHabilidad = new System.Windows.Forms.Label();
            this.cSeleccionado = new System.Windows.Forms.CheckBox();
            this.pIV = new System.Windows.Forms.FlowLayoutPanel();
            this.lIV0 = new System.Windows.Forms.Label();
            this.lIV1 = new System.Windows.Forms.Label();
            this.lIV2 = new System.Windows.Forms.Label();
            this.lIV3 = new System.Windows.Forms.Label();
            this.lIV4 = new System.Windows.Forms.Label();
            this.lIV5 = new System.Windows.Forms.Label();
            this.pAvisoSumaIVs = new System.Windows.Forms.PictureBox();
            this.pbObjeto = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pImagen)).BeginInit();
            this.pIV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pAvisoSumaIVs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbObjeto)).BeginInit();
            this.SuspendLayout();
            // 
            // pImagen
            // 
            this.pImagen.Location = new System.Drawing.Point(1, 1);
            this.pImagen.Name = "pImagen";
            this.pImagen.Size = new System.Drawing.Size(32, 32);
            this.pImagen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pImagen.TabIndex = 0;
            this.pImagen.TabStop = false;
            this.pImagen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pImagen_MouseMove);
            // 
            // lNombre
            // 
            this.lNombre.AutoSize = true;
            this.lNombre.Location = new System.Drawing.Point(34, 1);
            this.lNombre.MaximumSize = new System.Drawing.Size(70, 0);
            this.lNombre.Name = "lNombre";
            // 
            // lNivel
            // 
            this.lNivel.AutoSize = true;
            this.lNivel.Location = new System.Drawing.Point(34, 12);
            this.lNivel.MaximumSize = new System.Drawing.Size(70, 0);
            this.lNivel.Name = "lNivel";
            // 
            // lNaturaleza
            // 
            this.lNaturaleza.AutoSize = true;
            this.lNaturaleza.Location = new System.Drawing.Point(34, 23);
            this.lNaturaleza.MaximumSize = new System.Drawing.Size(70, 0);
            this.lNaturaleza.Name = "lNaturaleza";
            // 
            // lHabilidad
            // 
            this.lHabilidad.AutoSize = true;
            this.lHabilidad.Location = new System.Drawing.Point(1, 34);
            this.lHabilidad.MaximumSize = new System.Drawing.Size(100, 0);
            this.lHabilidad.Name = "lHabilidad";
            // 
            // cSeleccionado
            // 
            this.cSeleccionado.AutoSize = true;
            this.cSeleccionado.Location = new System.Drawing.Point(104, 33);
            this.cSeleccionado.Name = "cSeleccionado";
            this.cSeleccionado.Size = new System.Drawing.Size(15, 14);
            this.cSeleccionado.UseVisualStyleBackColor = true;
            this.cSeleccionado.Visible = false;
            // 
            // pIV
            // 
            this.pIV.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lIV0,
            this.lIV1,
            this.lIV2,
            this.lIV3,
            this.lIV4,
            this.lIV5});
            this.pIV.Location = new System.Drawing.Point(0, 47);
            this.pIV.Name = "pIV";
            this.pIV.Size = new System.Drawing.Size(120, 13);
            // 
            // lIV0
            // 
            this.lIV0.Margin = new System.Windows.Forms.Padding(0);
            this.lIV0.Name = "lIV0";
            this.lIV0.Size = new System.Drawing.Size(20, 13);
            this.lIV0.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lIV1
            // 
            this.lIV1.Margin = new System.Windows.Forms.Padding(0);
            this.lIV1.Name = "lIV1";
            this.lIV1.Size = new System.Drawing.Size(20, 13);
            this.lIV1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lIV2
            // 
            this.lIV2.Margin = new System.Windows.Forms.Padding(0);
            this.lIV2.Name = "lIV2";
            this.lIV2.Size = new System.Drawing.Size(20, 13);
            this.lIV2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lIV3
            // 
            this.lIV3.Margin = new System.Windows.Forms.Padding(0);
            this.lIV3.Name = "lIV3";
            this.lIV3.Size = new System.Drawing.Size(20, 13);
            this.lIV3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lIV4
            // 
            this.lIV4.Margin = new System.Windows.Forms.Padding(0);
            this.lIV4.Name = "lIV4";
            this.lIV4.Size = new System.Drawing.Size(20, 13);
            this.lIV4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lIV5
            // 
            this.lIV5.Margin = new System.Windows.Forms.Padding(0);
            this.lIV5.Name = "lIV5";
            this.lIV5.Size = new System.Drawing.Size(20, 13);
            this.lIV5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pAvisoSumaIVs
            // 
            this.pAvisoSumaIVs.Image = System.Drawing.SystemIcons.Warning.ToBitmap();
            this.pAvisoSumaIVs.Location = new System.Drawing.Point(104, 1);
            this.pAvisoSumaIVs.Name = "pAvisoSumaIVs";
            this.pAvisoSumaIVs.Size = new System.Drawing.Size(16, 16);
            this.pAvisoSumaIVs.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pAvisoSumaIVs.TabStop = false;
            this.pAvisoSumaIVs.Visible = false;
            // 
            // pbObjeto
            // 
            this.pbObjeto.Image = System.Drawing.SystemIcons.Information.ToBitmap();
            this.pbObjeto.Location = new System.Drawing.Point(20, 20);
            this.pbObjeto.Name = "pbObjeto";
            this.pbObjeto.Size = new System.Drawing.Size(12, 12);
            this.pbObjeto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbObjeto.TabStop = false;
            this.pbObjeto.Visible = false;
            // 
            // PPkm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbObjeto);
            this.Controls.Add(this.pAvisoSumaIVs);
            this.Controls.Add(this.pIV);
            this.Controls.Add(this.cSeleccionado);
            this.Controls.Add(this.lHabilidad);
            this.Controls.Add(this.lNaturaleza);
            this.Controls.Add(this.lNivel);
            this.Controls.Add(this.lNombre);
            this.Controls.Add(this.pImagen);
            this.Name = "PPkm";
            this.Size = new System.Drawing.Size(121, 61);
            ((System.ComponentModel.ISupportInitialize)(this.pImagen)).EndInit();
            this.pIV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pAvisoSumaIVs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbObjeto)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected internal System.Windows.Forms.PictureBox pImagen;
        protected internal System.Windows.Forms.Label lNombre;
        protected internal System.Windows.Forms.Label lNivel;
        protected internal System.Windows.Forms.Label lNaturaleza;
        protected internal System.Windows.Forms.Label lHabilidad;
        protected internal System.Windows.Forms.CheckBox cSeleccionado;
        protected internal System.Windows.Forms.FlowLayoutPanel pIV;
        private System.Windows.Forms.Label lIV0;
        private System.Windows.Forms.Label lIV1;
        private System.Windows.Forms.Label lIV2;
        private System.Windows.Forms.Label lIV3;
        private System.Windows.Forms.Label lIV4;
        private System.Windows.Forms.Label lIV5;
        protected internal System.Windows.Forms.PictureBox pAvisoSumaIVs;
        protected internal System.Windows.Forms.PictureBox pbObjeto;
    }
}
