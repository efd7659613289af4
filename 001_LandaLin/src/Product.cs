namespace LandaLin
{
    public class Product : BaseTemplate
    {
    }
}
