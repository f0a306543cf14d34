using System;
using System.Xml.Serialization;
using System.Drawing;


namespace SelroFen
  {
  /// <summary>
  /// Serializable class to hold a ColorObject (named/web/ARGB), 
  /// Scraped off the Web this (Colors (1/4) data into XML Serialization
  /// </summary>
  public class XmlColor
    {
    private Color color_ = Color.Black;
    public XmlColor() { }
    public XmlColor(Color c) { color_ = c; }
    public Color ToColor() { return color_; }
    public void FromColor(Color c) { color_ = c; }
    public static implicit operator Color(XmlColor x) { return x.ToColor(); }
    public static implicit operator XmlColor(Color c) { return new XmlColor(c); }

    /// <summary>
    /// Reads and writes the colour as an HTML string. A value that cannot be read becomes black
    /// instead of throwing.
    /// </summary>
    [XmlAttribute]
    public string Web
      {
      get { return ColorTranslator.ToHtml(color_); }
      set 
        { 
        try 
          {
          // if 255, skip the setting of ALpha
          if (Alpha == 255)
            color_ = ColorTranslator.FromHtml(value);
          else
            color_ = Color.FromArgb(Alpha, ColorTranslator.FromHtml(value));
          }
        catch (Exception) 
          { 
          color_ = Color.Black; 
          }
        }
      }
    [XmlAttribute]
    public byte Alpha
      {
      get { return (byte)(this.color_.A); }
      set
        {
        // Setting the same alpha again is skipped, so a named colour keeps its name.
        if (value != this.color_.A)
          color_ = Color.FromArgb(value, color_);
        }
      }

    // per ... shouldserialize stackoverflow posting
    public bool ShouldSerializeAlpha()
      {
      // Alpha is written only when the colour is partly transparent. Fully opaque colours store
      // just Web.
      return this.Alpha < 255;
      }
    }
  }
