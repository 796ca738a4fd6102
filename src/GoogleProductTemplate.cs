/// <summary>
/// One store product's details, with every field kept as a string.
/// </summary>
public class GoogleProductTemplate
{
    public string SKU;
    public string price;
    public string title;
    public string description;
    public string priceAmountMicros;
    public string priceCurrencyCode;
}
