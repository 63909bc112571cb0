using System.Drawing;
using System.Linq;
using Xunit;

public class SignagePainterTests {
 static readonly Color Card=Color.FromArgb(255,254,246),PawColor=Color.FromArgb(162,119,61),White=Color.FromArgb(255,255,255),Ink=Color.FromArgb(83,52,32),Cream=Color.FromArgb(255,251,237);
 static Slide Slide(int portrait,params string[] headings)=>new Slide{portrait=portrait,category="분류",title="제목",subtitle="부제",footer="하단",headings=headings,details=headings};
 static Bitmap Paint(Slide slide,int width=1920,int height=1080){Bitmap b=new Bitmap(width,height);using(Graphics g=Graphics.FromImage(b))SignagePainter.Draw(g,b.Size,slide,0,3,0,0);return b;}
 static bool Is(Bitmap b,int x,int y,Color c)=>b.GetPixel(x,y).ToArgb()==c.ToArgb();
 /// <summary>Whether any pixel of the area is darker than the board, i.e. something is drawn there.</summary>
 static bool Drawn(Bitmap b,Rectangle area){for(int x=area.Left;x<area.Right;x++)for(int y=area.Top;y<area.Bottom;y++)if(b.GetPixel(x,y).R<200)return true;return false;}

 [Fact]
 public void PortraitDrawsTheTiltedCardAndNoColumns(){
  using(Bitmap b=Paint(Slide(1,"머리")))Assert.True(Is(b,198,636,Card)&&!Is(b,929,583,PawColor)&&!Is(b,342,531,White));
 }
 [Fact]
 public void TwoHeadingsDrawAPawAtEachColumn(){
  using(Bitmap b=Paint(Slide(0,"하나","둘")))Assert.True(Is(b,211,583,PawColor)&&Is(b,929,583,PawColor));
 }
 [Fact]
 public void OtherCountsDrawAWhiteRingAroundEachPhoto(){
  using(Bitmap b=Paint(Slide(0,"하나","둘","셋")))for(int i=0;i<3;i++)Assert.True(Is(b,342+i*463,531,White));
 }
 [Fact]
 public void CanvasIsScaledAndCentred(){
  // At 1280x1024 the canvas is 1280x720, shifted down 152px.
  using(Bitmap b=Paint(Slide(0,"하나","둘","셋"),1280,1024))Assert.True(Is(b,5,149,Ink)&&Is(b,5,155,Cream)&&Is(b,5,869,Cream)&&Is(b,5,875,Ink));
 }
 /// <summary>Draws the slide without category, subtitle and footer: the title is drawn, the given areas stay bare.</summary>
 static bool Bare(Slide s,params Rectangle[] areas){s.category=null;s.subtitle="";s.footer=null;using(Bitmap b=Paint(s))return Drawn(b,new Rectangle(725,375,900,80))&&!areas.Any(a=>Drawn(b,a));}
 [Fact]
 public void MissingTextLeavesItsPlaceBare(){
  // The portrait layout draws the category with Text, the columns with Center.
  Rectangle footer=new Rectangle(260,946,1300,52);
  Assert.True(Bare(Slide(1,"머리"),new Rectangle(736,351,900,50),footer));
  Assert.True(Bare(Slide(0,"하나","둘","셋"),new Rectangle(290,321,1340,49),new Rectangle(170,467,1580,50),footer));
 }
 [Fact]
 public void LongTextShrinksToFitItsBox(){
  // Six lines do not fit the detail box at 46px; shrunk, the last one is drawn inside it.
  using(Bitmap b=Paint(Slide(0,"하나","\n\n\n\n\n끝")))Assert.True(Drawn(b,new Rectangle(905,840,565,55)));
 }
}
