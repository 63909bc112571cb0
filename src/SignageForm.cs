using System;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Forms;

/// <summary>A borderless window that fills one screen and shows the slides one after another.</summary>
internal class SignageForm : Form {
 internal readonly Timer timer=new Timer{Interval=8000};
 readonly Slide[] slides;readonly int screen;int index;DateTime shown=DateTime.Now;
 public SignageForm(Slide[] slides,int screen){
  this.slides=slides;this.screen=screen;FormBorderStyle=FormBorderStyle.None;StartPosition=FormStartPosition.Manual;Bounds=Screen.AllScreens[screen].Bounds;DoubleBuffered=true;
  // Each tick moves to the next slide and wraps to the first after the last.
  timer.Tick+=(s,e)=>{index=(index+1)%slides.Length;shown=DateTime.Now;Invalidate();};timer.Start();
 }
 protected override void OnPaint(PaintEventArgs e){float progress=(float)Math.Min(1,(DateTime.Now-shown).TotalMilliseconds/timer.Interval);SignagePainter.Draw(e.Graphics,ClientSize,slides[index],index,slides.Length,screen,progress);}
 /// <summary>Reads the slides from the first argument, else slides.json beside the exe, and opens one window per screen.</summary>
 [STAThread]
 static void Main(string[] args){
  Slide[] slides=new JavaScriptSerializer().Deserialize<Slide[]>(File.ReadAllText(args.Length>0?args[0]:Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"slides.json")));
  for(int i=1;i<Screen.AllScreens.Length;i++)new SignageForm(slides,i).Show();
  Application.Run(new SignageForm(slides,0));
 }
}
