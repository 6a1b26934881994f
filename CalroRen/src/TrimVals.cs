/*
 * Holds nine public double values in a mutable value type, in three rows of three keyed by each
 * field's R suffix.
 */
namespace CalroRen{
  public struct TrimVals{      
      public double L100R0, L50R0, L0R0;
      public double L100R4000, L50R4000, L0R4000;
      public double L100R8000, L50R8000, L0R8000;

       /// <summary>
       /// Arguments fill fields in declaration order: d1 to d3 go to the R0 row, d4 to d6 to R4000,
       /// and d7 to d9 to R8000, each row ordered L100, L50, L0.
       /// </summary>
       public TrimVals(double d1, double d2, double d3, double d4, double d5, double d6,
           double d7, double d8, double d9){
         L100R0 = d1;
         L50R0 = d2;
         L0R0 = d3;
         L100R4000 = d4;
         L50R4000 = d5;
         L0R4000 = d6;
         L100R8000 = d7;
         L50R8000 = d8;
         L0R8000 = d9;
      }
  }
}
