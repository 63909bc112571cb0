/*
 * Checks that the slide window advances on each timer tick and wraps to the first slide, by
 * rendering the form to a bitmap and reading which progress dot is dark.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class SignageFormTests {
 /// <summary>Which progress dot the window draws in the painter's Ink colour.</summary>
 static int DarkDot(Form form){
  using(Bitmap b=new Bitmap(form.ClientSize.Width,form.ClientSize.Height)){
   form.DrawToBitmap(b,new Rectangle(Point.Empty,b.Size));float s=Math.Min(b.Width/1920f,b.Height/1080f);
   // Dot positions are on the 1920x1080 canvas, scaled by the smaller ratio and centred.
   for(int i=0;i<3;i++)if(b.GetPixel((int)((b.Width-1920*s)/2+(857.5f+i*38)*s),(int)((b.Height-1080*s)/2+1015.5f*s)).ToArgb()==Color.FromArgb(83,52,32).ToArgb())return i;
   return -1;
  }
 }
 [Fact]
 public void EachTickShowsTheNextSlideAndWrapsToTheFirst(){
  Slide slide=new Slide{headings=new[]{"a","b","c"},details=new[]{"1","2","3"}};
  using(SignageForm form=new SignageForm(new[]{slide,slide},0)){
   // Invoking the non-public OnTick runs the Tick handler at once instead of waiting the interval.
   MethodInfo tick=typeof(Timer).GetMethod("OnTick",BindingFlags.NonPublic|BindingFlags.Instance);
   foreach(int expected in new[]{0,1,0}){Assert.Equal(expected,DarkDot(form));tick.Invoke(form.timer,new object[]{EventArgs.Empty});}
  }
 }
}
