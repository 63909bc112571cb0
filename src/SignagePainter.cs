/*
 * Paints one slide onto a Graphics at a fixed 1920x1080 design size, letterboxed and scaled to fit
 * the target size. Draw sets up the transform, draws the embedded board image and header, then
 * picks a layout from slide.portrait: a tilted photo card with text beside it, or a centered title
 * above either two paw columns or a row of round photo crops. It ends with the footer and page
 * dots. Text and Center shrink fonts until the text fits their box, and the other helpers draw the
 * shapes.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Reflection;

/// <summary>Draws the dog-board slide template.</summary>
internal static class SignagePainter {
 static readonly Color Ink=Color.FromArgb(83,52,32),Honey=Color.FromArgb(226,169,63),Cream=Color.FromArgb(255,251,237);
 /// <summary>
 /// Both images load once, when the class is first used, and are shared by every Draw call.
 /// </summary>
 static readonly Image Board=Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("board.png")),Photo=Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("poster.jpg"));
 static void Text(Graphics g,string text,float size,FontStyle style,Color color,RectangleF area){
  if(string.IsNullOrEmpty(text))return;
  using(SolidBrush b=new SolidBrush(color))using(StringFormat f=new StringFormat()){
   Font font=new Font("Malgun Gothic",size,style,GraphicsUnit.Pixel);
   // The font shrinks in 2 px steps while the wrapped height overflows the box, and stops once
   // size is 28 or less. For example, 87 steps down through 29 to 27, and the text can still
   // overflow at that floor.
   while(size>28 && g.MeasureString(text,font,(int)area.Width,f).Height>area.Height){font.Dispose();size-=2;font=new Font("Malgun Gothic",size,style,GraphicsUnit.Pixel);}
   using(font)g.DrawString(text,font,b,area,f);
  }
 }
 /// <summary>
 /// Four quarter arcs run clockwise from the top-left corner. r should stay within half of w and h
 /// so the corners don't overlap.
 /// </summary>
 static GraphicsPath Shape(float x,float y,float w,float h,float r){GraphicsPath p=new GraphicsPath();p.AddArc(x,y,r*2,r*2,180,90);p.AddArc(x+w-r*2,y,r*2,r*2,270,90);p.AddArc(x+w-r*2,y+h-r*2,r*2,r*2,0,90);p.AddArc(x,y+h-r*2,r*2,r*2,90,90);p.CloseFigure();return p;}
 static void Round(Graphics g,Color c,float x,float y,float w,float h,float r){using(GraphicsPath p=Shape(x,y,w,h,r))using(SolidBrush b=new SolidBrush(c))g.FillPath(b,p);}
 static void Paw(Graphics g,float x,float y,float s,Color c){using(SolidBrush b=new SolidBrush(c)){g.FillEllipse(b,x+18*s,y+24*s,34*s,28*s);g.FillEllipse(b,x,y+15*s,17*s,22*s);g.FillEllipse(b,x+17*s,y,17*s,23*s);g.FillEllipse(b,x+38*s,y+1*s,17*s,23*s);g.FillEllipse(b,x+54*s,y+17*s,16*s,21*s);}}
 static void Heart(Graphics g,float x,float y,float s,Color c){using(GraphicsPath p=new GraphicsPath()){p.AddBezier(x,y+13*s,x-24*s,y-7*s,x-7*s,y-20*s,x,y-7*s);p.AddBezier(x,y-7*s,x+7*s,y-20*s,x+24*s,y-7*s,x,y+13*s);using(SolidBrush b=new SolidBrush(c))g.FillPath(b,p);}}
 /// <summary>
 /// A white disc 8 px wider on every side forms a rim. The photo crop is then clipped to a circle,
 /// taking an 83x85 source region that shifts 98 px per i. Restore removes the clip.
 /// </summary>
 static void Puppy(Graphics g,int i,float x,float y,float d){using(SolidBrush b=new SolidBrush(Color.White))g.FillEllipse(b,x-8,y-8,d+16,d+16);GraphicsState s=g.Save();using(GraphicsPath p=new GraphicsPath()){p.AddEllipse(x,y,d,d);g.SetClip(p);g.DrawImage(Photo,new RectangleF(x,y,d,d),new RectangleF(434+i*98,1039,83,85),GraphicsUnit.Pixel);}g.Restore(s);}
 /// <summary>
 /// Uses the same shrink loop as Text, but the floor is 27, the text is centered both ways, and the
 /// font family is passed in.
 /// </summary>
 static void Center(Graphics g,string text,float size,string family,FontStyle style,Color color,RectangleF box){using(SolidBrush b=new SolidBrush(color))using(StringFormat f=new StringFormat{Alignment=StringAlignment.Center,LineAlignment=StringAlignment.Center}){Font font=new Font(family,size,style,GraphicsUnit.Pixel);while(size>27 && g.MeasureString(text,font,(int)box.Width,f).Height>box.Height){font.Dispose();size-=2;font=new Font(family,size,style,GraphicsUnit.Pixel);}using(font)g.DrawString(text,font,b,box,f);}}
 static void Stitch(Graphics g,float x,float y,float w){using(Pen p=new Pen(Color.FromArgb(198,169,124),2)){p.DashPattern=new float[]{3,5};g.DrawLine(p,x,y,x+w,y);}}
 public static void Draw(Graphics g,Size size,Slide slide,int index,int total,int screen,float progress){
  // The smaller ratio keeps the aspect ratio. For 1280x1024, scale is min(0.667, 0.948) = 0.667,
  // so content is 1280x720 and sits 152 px down.
  g.Clear(Ink);GraphicsState state=g.Save();float scale=Math.Min(size.Width/1920f,size.Height/1080f);
  g.TranslateTransform((size.Width-1920*scale)/2,(size.Height-1080*scale)/2);g.ScaleTransform(scale,scale);g.SmoothingMode=SmoothingMode.AntiAlias;
  g.InterpolationMode=InterpolationMode.HighQualityBicubic;g.TextRenderingHint=TextRenderingHint.AntiAliasGridFit;
  g.DrawImage(Board,new Rectangle(0,0,1920,1080));
  Center(g,"햇살 강아지학교",62,"휴먼둥근헤드라인",FontStyle.Regular,Ink,new RectangleF(390,116,1140,88));
  Center(g,"HAPPY DOGS, BRIGHTER DAYS",22,"Georgia",FontStyle.Regular,Ink,new RectangleF(580,204,760,37));
  if(slide.portrait>0){
   // The card is drawn in local coordinates around (404,625), tilted -3 degrees. Its translucent
   // shadow is drawn first, offset 9 px right and down.
   GraphicsState card=g.Save();g.TranslateTransform(404,625);g.RotateTransform(-3);
   Round(g,Color.FromArgb(35,94,65,31),-209,-259,425,548,5);Round(g,Color.FromArgb(255,254,246),-218,-268,425,548,5);
   // Values 1 and 2 pick their own crops, and any larger value gets the third.
   Rectangle src=slide.portrait==1?new Rectangle(49,326,133,182):slide.portrait==2?new Rectangle(217,328,129,180):new Rectangle(375,326,127,182);
   g.DrawImage(Photo,new Rectangle(-194,-244,376,454),src,GraphicsUnit.Pixel);
   // The tape strip is drawn last so it overlaps the card top. Restore drops the rotation before
   // the right column is drawn.
   Center(g,slide.title+"  ♡",43,"휴먼편지체",FontStyle.Regular,Ink,new RectangleF(-193,222,374,53));Round(g,Color.FromArgb(180,224,189,125),-90,-288,175,49,1);g.Restore(card);
   Text(g,slide.category,28,FontStyle.Bold,Color.FromArgb(151,102,43),new RectangleF(736,351,900,50));Text(g,slide.title,87,FontStyle.Bold,Ink,new RectangleF(725,418,940,118));
   // This layout reads only the first heading and detail, so both arrays need at least one
   // element.
   Text(g,slide.headings[0],37,FontStyle.Bold,Ink,new RectangleF(737,545,950,70));Stitch(g,737,623,897);Center(g,"“",92,"Georgia",FontStyle.Regular,Honey,new RectangleF(692,629,95,110));Text(g,slide.details[0],49,FontStyle.Regular,Ink,new RectangleF(780,666,710,210));
  } else {
   Center(g,slide.category,28,"휴먼편지체",FontStyle.Regular,Color.FromArgb(148,100,51),new RectangleF(290,321,1340,49));
   Center(g,slide.title,57,"휴먼둥근헤드라인",FontStyle.Regular,Ink,new RectangleF(150,375,1620,86));
   Center(g,slide.subtitle,28,"Malgun Gothic",FontStyle.Regular,Color.FromArgb(130,99,67),new RectangleF(170,467,1580,50));
   int n=slide.headings.Length;
   // Two headings give wide paw columns 718 px apart. Any other count uses 463 px photo columns.
   if(n==2){
    for(int i=0;i<2;i++){float x=187+i*718;Paw(g,x,557,.7f,Color.FromArgb(162,119,61));Text(g,slide.headings[i],45,FontStyle.Bold,Ink,new RectangleF(x+70,553,520,71));Stitch(g,x,641,555);Text(g,slide.details[i],46,FontStyle.Regular,Ink,new RectangleF(x,674,565,221));}
   }else{
    // (i+index)%4 shifts which crop each column shows from slide to slide. For index 1, columns 0
    // to 2 show crops 1, 2 and 3.
    for(int i=0;i<n;i++){float x=145+i*463;Puppy(g,(i+index)%4,x+125,535,145);Center(g,slide.headings[i],37,"휴먼둥근헤드라인",FontStyle.Regular,Ink,new RectangleF(x-10,698,420,62));Stitch(g,x+35,774,335);Center(g,slide.details[i],34,"Malgun Gothic",FontStyle.Regular,Ink,new RectangleF(x-5,790,420,130));}
   }
  }
  Center(g,slide.footer,25,"휴먼편지체",FontStyle.Regular,Ink,new RectangleF(260,946,1300,52));
  // Page dots sit 38 px apart from x=852, and the current slide's dot is drawn in Ink.
  for(int i=0;i<total;i++)Round(g,i==index?Ink:Color.FromArgb(211,182,137),852+i*38,1010,11,11,5);
  g.Restore(state);
 }
}
