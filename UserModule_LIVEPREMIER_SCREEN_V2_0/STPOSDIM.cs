/*
 * Holds the width, height, top and left of two rectangles, one set prefixed PRV and one PRG, as
 * eight integer fields of an S+ structure.
 */
namespace UserModule_LIVEPREMIER_SCREEN_V2_0
{
    [Crestron.Logos.SplusObjects.SplusStructAttribute(-1, true, false)]
    public class STPOSDIM : Crestron.Logos.SplusObjects.SplusStructureBase
    {
    
        /// <summary>
        /// The attribute indexes run 0 to 7: PRV width, height, top and left take 0 to 3, and the
        /// PRG fields follow in the same order at 4 to 7.
        /// </summary>
        [Crestron.Logos.SplusObjects.SplusStructAttribute(0, false, false)]
        public int PRVWIDTH;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(1, false, false)]
        public int PRVHEIGHT;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(2, false, false)]
        public int PRVTOP;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(3, false, false)]
        public int PRVLEFT;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(4, false, false)]
        public int PRGWIDTH;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(5, false, false)]
        public int PRGHEIGHT;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(6, false, false)]
        public int PRGTOP;
        [Crestron.Logos.SplusObjects.SplusStructAttribute(7, false, false)]
        public int PRGLEFT;
        
        /// <summary>
        /// Passes the owning object and the volatility flag unchanged to the base; no field is set
        /// here, so all eight start at 0.
        /// </summary>
        public  STPOSDIM( Crestron.Logos.SplusObjects.SplusObject __caller__, bool bIsStructureVolatile ) : base( __caller__, bIsStructureVolatile ) {}
        
    };
    
}
