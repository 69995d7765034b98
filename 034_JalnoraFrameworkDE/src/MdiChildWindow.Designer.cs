namespace Jalnora.FrameworkDE
{
    public class MdiChildWindow : System.Windows.Forms.Form
    {
        public MdiChildWindow()
        {
            this.InitializeComponent();
        }

        public MdiChildWindow(System.Windows.Forms.Form parentWindow)
            : this()
        {
            this.MdiParent = parentWindow;
        }

        /// <summary>
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido del método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MdiChildWindow));
            this.SuspendLayout();
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "MdiChildWindow";
            this.ResumeLayout(false);
        }
    }
}
