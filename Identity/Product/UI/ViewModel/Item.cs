namespace Identity.Product.UI.ViewModel
{
    public class Item
    {
        public string Name { get; set; }
    }
}
