namespace LandaLin
{
    public class Expenditure : BaseTemplate
    {
    }
}
