namespace ValsaVik.Pretension.Calculator.Models
{
    /// <summary>
    /// A row of BeltPitch.csv. Steel and Kevlar are the belt's mass in kg per metre of length per
    /// cm of width for each cord, as invariant-culture decimals.
    /// </summary>
    public class BeltPitch
    {
        public string Name { get; set; }
        public string Steel { get; set; }
        public string Kevlar { get; set; }
    }
}
