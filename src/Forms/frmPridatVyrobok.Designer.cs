namespace Drarivel
{
    partial class frmPridatVyrobok
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblZakaznik = new System.Windows.Forms.Label();
            this.tbZakaznik = new System.Windows.Forms.TextBox();
            this.lblNazov = new System.Windows.Forms.Label();
            this.tbNazov = new System.Windows.Forms.TextBox();
            this.lblTvar = new System.Windows.Forms.Label();
            this.cbTvar = new System.Windows.Forms.ComboBox();
            this.lblRozmer1 = new System.Windows.Forms.Label();
            this.tbRozmer1 = new System.Windows.Forms.TextBox();
            this.lblRozmer2 = new System.Windows.Forms.Label();
            this.tbRozmer2 = new System.Windows.Forms.TextBox();
            this.lblRozmer3 = new System.Windows.Forms.Label();
            this.tbRozmer3 = new System.Windows.Forms.TextBox();
            this.lblSpojene = new System.Windows.Forms.Label();
            this.tbSpojene = new System.Windows.Forms.TextBox();
            this.lblInyNazov = new System.Windows.Forms.Label();
            this.cbInyNazov = new System.Windows.Forms.ComboBox();
            this.btnInyNazov = new System.Windows.Forms.Button();
            this.lblRozlisZnak = new System.Windows.Forms.Label();
            this.tbRozlisZnak = new System.Windows.Forms.TextBox();
            this.lblAlias = new System.Windows.Forms.Label();
            this.tbAlias = new System.Windows.Forms.TextBox();
            this.lblSegmenty = new System.Windows.Forms.Label();
            this.nudSegmenty = new System.Windows.Forms.NumericUpDown();
            this.lblVykresy = new System.Windows.Forms.Label();
            this.lbVykresy = new System.Windows.Forms.ListBox();
            this.btnVykres = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZrusit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudSegmenty)).BeginInit();
            this.SuspendLayout();
            // 
            // lblZakaznik
            // 
            this.lblZakaznik.AutoSize = true;
            this.lblZakaznik.Location = new System.Drawing.Point(12, 15);
            this.lblZakaznik.Name = "lblZakaznik";
            this.lblZakaznik.Text = "Zákazník:";
            // 
            // tbZakaznik
            // 
            this.tbZakaznik.Location = new System.Drawing.Point(170, 12);
            this.tbZakaznik.Name = "tbZakaznik";
            this.tbZakaznik.ReadOnly = true;
            this.tbZakaznik.TabStop = false;
            this.tbZakaznik.Size = new System.Drawing.Size(210, 20);
            // 
            // lblNazov
            // 
            this.lblNazov.AutoSize = true;
            this.lblNazov.Location = new System.Drawing.Point(12, 42);
            this.lblNazov.Name = "lblNazov";
            this.lblNazov.Text = "Názov výrobku:";
            // 
            // tbNazov
            // 
            this.tbNazov.Location = new System.Drawing.Point(170, 39);
            this.tbNazov.Name = "tbNazov";
            this.tbNazov.Size = new System.Drawing.Size(210, 20);
            // 
            // lblTvar
            // 
            this.lblTvar.AutoSize = true;
            this.lblTvar.Location = new System.Drawing.Point(12, 69);
            this.lblTvar.Name = "lblTvar";
            this.lblTvar.Text = "Tvar výrobku:";
            // 
            // cbTvar
            // 
            this.cbTvar.Location = new System.Drawing.Point(170, 66);
            this.cbTvar.Name = "cbTvar";
            this.cbTvar.Size = new System.Drawing.Size(210, 21);
            // 
            // lblRozmer1
            // 
            this.lblRozmer1.AutoSize = true;
            this.lblRozmer1.Location = new System.Drawing.Point(12, 96);
            this.lblRozmer1.Name = "lblRozmer1";
            this.lblRozmer1.Text = "1. rozmer:";
            // 
            // tbRozmer1
            // 
            this.tbRozmer1.Location = new System.Drawing.Point(170, 93);
            this.tbRozmer1.Name = "tbRozmer1";
            this.tbRozmer1.Size = new System.Drawing.Size(210, 20);
            this.tbRozmer1.TextChanged += new System.EventHandler(this.tbRozmer_TextChanged);
            // 
            // lblRozmer2
            // 
            this.lblRozmer2.AutoSize = true;
            this.lblRozmer2.Location = new System.Drawing.Point(12, 123);
            this.lblRozmer2.Name = "lblRozmer2";
            this.lblRozmer2.Text = "2. rozmer:";
            // 
            // tbRozmer2
            // 
            this.tbRozmer2.Location = new System.Drawing.Point(170, 120);
            this.tbRozmer2.Name = "tbRozmer2";
            this.tbRozmer2.Size = new System.Drawing.Size(210, 20);
            this.tbRozmer2.TextChanged += new System.EventHandler(this.tbRozmer_TextChanged);
            // 
            // lblRozmer3
            // 
            this.lblRozmer3.AutoSize = true;
            this.lblRozmer3.Location = new System.Drawing.Point(12, 150);
            this.lblRozmer3.Name = "lblRozmer3";
            this.lblRozmer3.Text = "3. rozmer:";
            // 
            // tbRozmer3
            // 
            this.tbRozmer3.Location = new System.Drawing.Point(170, 147);
            this.tbRozmer3.Name = "tbRozmer3";
            this.tbRozmer3.Size = new System.Drawing.Size(210, 20);
            this.tbRozmer3.TextChanged += new System.EventHandler(this.tbRozmer_TextChanged);
            // 
            // lblSpojene
            // 
            this.lblSpojene.AutoSize = true;
            this.lblSpojene.Location = new System.Drawing.Point(12, 177);
            this.lblSpojene.Name = "lblSpojene";
            this.lblSpojene.Text = "Spojené rozmery:";
            // 
            // tbSpojene
            // 
            this.tbSpojene.Location = new System.Drawing.Point(170, 174);
            this.tbSpojene.Name = "tbSpojene";
            this.tbSpojene.Size = new System.Drawing.Size(210, 20);
            // 
            // lblInyNazov
            // 
            this.lblInyNazov.AutoSize = true;
            this.lblInyNazov.Location = new System.Drawing.Point(12, 204);
            this.lblInyNazov.Name = "lblInyNazov";
            this.lblInyNazov.Text = "Iný názov:";
            // 
            // cbInyNazov
            // 
            this.cbInyNazov.Location = new System.Drawing.Point(170, 201);
            this.cbInyNazov.Name = "cbInyNazov";
            this.cbInyNazov.Size = new System.Drawing.Size(180, 21);
            // 
            // btnInyNazov
            // 
            this.btnInyNazov.Location = new System.Drawing.Point(355, 200);
            this.btnInyNazov.Name = "btnInyNazov";
            this.btnInyNazov.Size = new System.Drawing.Size(25, 23);
            this.btnInyNazov.Text = "+";
            this.btnInyNazov.UseVisualStyleBackColor = true;
            this.btnInyNazov.Click += new System.EventHandler(this.btnInyNazov_Click);
            // 
            // lblRozlisZnak
            // 
            this.lblRozlisZnak.AutoSize = true;
            this.lblRozlisZnak.Location = new System.Drawing.Point(12, 231);
            this.lblRozlisZnak.Name = "lblRozlisZnak";
            this.lblRozlisZnak.Text = "Rozliš. znak, koneč. operácia:";
            // 
            // tbRozlisZnak
            // 
            this.tbRozlisZnak.Location = new System.Drawing.Point(170, 228);
            this.tbRozlisZnak.Name = "tbRozlisZnak";
            this.tbRozlisZnak.Size = new System.Drawing.Size(210, 20);
            // 
            // lblAlias
            // 
            this.lblAlias.AutoSize = true;
            this.lblAlias.Location = new System.Drawing.Point(12, 258);
            this.lblAlias.Name = "lblAlias";
            this.lblAlias.Text = "Alias:";
            // 
            // tbAlias
            // 
            this.tbAlias.Location = new System.Drawing.Point(170, 255);
            this.tbAlias.Name = "tbAlias";
            this.tbAlias.Size = new System.Drawing.Size(210, 20);
            // 
            // lblSegmenty
            // 
            this.lblSegmenty.AutoSize = true;
            this.lblSegmenty.Location = new System.Drawing.Point(12, 285);
            this.lblSegmenty.Name = "lblSegmenty";
            this.lblSegmenty.Text = "Počet segmentov:";
            // 
            // nudSegmenty
            // 
            this.nudSegmenty.Location = new System.Drawing.Point(170, 282);
            this.nudSegmenty.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudSegmenty.Name = "nudSegmenty";
            this.nudSegmenty.Size = new System.Drawing.Size(210, 20);
            // 
            // lblVykresy
            // 
            this.lblVykresy.AutoSize = true;
            this.lblVykresy.Location = new System.Drawing.Point(400, 15);
            this.lblVykresy.Name = "lblVykresy";
            this.lblVykresy.Text = "Výkresy (pridať nové):";
            // 
            // lbVykresy
            // 
            this.lbVykresy.Location = new System.Drawing.Point(400, 39);
            this.lbVykresy.Name = "lbVykresy";
            this.lbVykresy.Size = new System.Drawing.Size(211, 160);
            this.lbVykresy.DoubleClick += new System.EventHandler(this.lbVykresy_DoubleClick);
            // 
            // btnVykres
            // 
            this.btnVykres.Image = global::Drarivel.Properties.Resources.image_add_icon;
            this.btnVykres.Location = new System.Drawing.Point(400, 205);
            this.btnVykres.Name = "btnVykres";
            this.btnVykres.Size = new System.Drawing.Size(43, 43);
            this.btnVykres.UseVisualStyleBackColor = true;
            this.btnVykres.Click += new System.EventHandler(this.btnVykres_Click);
            // 
            // btnOK
            // 
            this.btnOK.Image = global::Drarivel.Properties.Resources.OK_3D;
            this.btnOK.Location = new System.Drawing.Point(519, 259);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(43, 43);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZrusit
            // 
            this.btnZrusit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZrusit.Image = global::Drarivel.Properties.Resources.erase_3D;
            this.btnZrusit.Location = new System.Drawing.Point(568, 259);
            this.btnZrusit.Name = "btnZrusit";
            this.btnZrusit.Size = new System.Drawing.Size(43, 43);
            this.btnZrusit.UseVisualStyleBackColor = true;
            // 
            // frmPridatVyrobok
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZrusit;
            this.ClientSize = new System.Drawing.Size(623, 312);
            this.Controls.Add(this.lblZakaznik);
            this.Controls.Add(this.tbZakaznik);
            this.Controls.Add(this.lblNazov);
            this.Controls.Add(this.tbNazov);
            this.Controls.Add(this.lblTvar);
            this.Controls.Add(this.cbTvar);
            this.Controls.Add(this.lblRozmer1);
            this.Controls.Add(this.tbRozmer1);
            this.Controls.Add(this.lblRozmer2);
            this.Controls.Add(this.tbRozmer2);
            this.Controls.Add(this.lblRozmer3);
            this.Controls.Add(this.tbRozmer3);
            this.Controls.Add(this.lblSpojene);
            this.Controls.Add(this.tbSpojene);
            this.Controls.Add(this.lblInyNazov);
            this.Controls.Add(this.cbInyNazov);
            this.Controls.Add(this.btnInyNazov);
            this.Controls.Add(this.lblRozlisZnak);
            this.Controls.Add(this.tbRozlisZnak);
            this.Controls.Add(this.lblAlias);
            this.Controls.Add(this.tbAlias);
            this.Controls.Add(this.lblSegmenty);
            this.Controls.Add(this.nudSegmenty);
            this.Controls.Add(this.lblVykresy);
            this.Controls.Add(this.lbVykresy);
            this.Controls.Add(this.btnVykres);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnZrusit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmPridatVyrobok";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Pridať výrobok";
            ((System.ComponentModel.ISupportInitialize)(this.nudSegmenty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblZakaznik;
        protected System.Windows.Forms.TextBox tbZakaznik;
        private System.Windows.Forms.Label lblNazov;
        protected System.Windows.Forms.TextBox tbNazov;
        private System.Windows.Forms.Label lblTvar;
        protected System.Windows.Forms.ComboBox cbTvar;
        private System.Windows.Forms.Label lblRozmer1;
        protected System.Windows.Forms.TextBox tbRozmer1;
        private System.Windows.Forms.Label lblRozmer2;
        protected System.Windows.Forms.TextBox tbRozmer2;
        private System.Windows.Forms.Label lblRozmer3;
        protected System.Windows.Forms.TextBox tbRozmer3;
        private System.Windows.Forms.Label lblSpojene;
        protected System.Windows.Forms.TextBox tbSpojene;
        private System.Windows.Forms.Label lblInyNazov;
        protected System.Windows.Forms.ComboBox cbInyNazov;
        private System.Windows.Forms.Button btnInyNazov;
        private System.Windows.Forms.Label lblRozlisZnak;
        protected System.Windows.Forms.TextBox tbRozlisZnak;
        private System.Windows.Forms.Label lblAlias;
        protected System.Windows.Forms.TextBox tbAlias;
        private System.Windows.Forms.Label lblSegmenty;
        protected System.Windows.Forms.NumericUpDown nudSegmenty;
        protected System.Windows.Forms.Label lblVykresy;
        private System.Windows.Forms.ListBox lbVykresy;
        private System.Windows.Forms.Button btnVykres;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZrusit;
    }
}
