/*
 * Holds the shop header details and two flags. MainWindow fills it from command-line arguments 2
 * to 14, or builds one with only PrintShopHeader false and UseTimestamp true, which leaves every
 * string property null.
 */
namespace TALTANOR.Viewer.XMLCodesViewer
{
  // <summary>
  // class to create shop info
  // </summary>
  public class ShopInfo
  {
    public bool UseTimestamp { get; set; }
    public bool PrintShopHeader { get; set; }
    public string ShopName { get; set; }
    public string ShopAddress1 { get; set; }
    public string ShopAddress2 { get; set; }
    public string ShopCity { get; set; }
    public string ShopStateProvince { get; set; }
    public string ShopZipPostalCode { get; set; }
    public string ShopPhone1 { get; set; }
    public string ShopPhone2 { get; set; }
    public string ShopMessage1 { get; set; }
    public string ShopMessage2 { get; set; }
    public string ShopMessage3 { get; set; }
  }
}
