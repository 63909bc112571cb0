/// <summary>One slide of the board, as read from slides.json; the painter reads these fields.</summary>
public class Slide {
 /// <summary>Above 0 draws the portrait card with crop 1, 2 or 3 (above 2 takes the third).</summary>
 public int portrait;
 public string category,title,subtitle,footer;
 public string[] headings,details;
}
