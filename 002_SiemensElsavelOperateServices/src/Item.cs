/*
 * Holds one addressable value: a path, a symbolic name and an untyped value, with constructors
 * that set the path, or the path and value, after resetting every field.
 */
namespace Siemens.Elsavel.Operate.Services
{
  public class Item
  {
    public string Path
    {
      get
      {
        return this.m_sPath;
      }
      set
      {
        this.m_sPath = value;
      }
    }

    public string SymbolicName
    {
      get
      {
        return this.m_sSymbolicName;
      }
      set
      {
        this.m_sSymbolicName = value;
      }
    }

    public object Value
    {
      get
      {
        return this.m_oValue;
      }
      set
      {
        this.m_oValue = value;
      }
    }

    public Item()
    {
      this.InitClass();
    }

    public Item(string Path)
    {
      this.InitClass();
      this.Path = Path;
    }

    public Item(string Path, object Value)
    {
      this.InitClass();
      this.Path = Path;
      this.Value = Value;
    }

    /// <summary>
    /// Resets Path and Value to null and SymbolicName to an empty string; every constructor calls
    /// it first, so members it does not set keep these values.
    /// </summary>
    private void InitClass()
    {
      this.Path = (string) null;
      this.SymbolicName = "";
      this.Value = (object) null;
    }

    private string m_sPath;
    private string m_sSymbolicName;
    private object m_oValue;
  }
}
