namespace LandaLin
{
    public class stock : BaseTemplate
    {
    }
}
