/*
 * Holds a pair of single-character ASCII strings, PREVIEW and PROGRAM, as an S+ structure whose
 * fields are created against the owning module when it is constructed.
 */
using Crestron.Logos.SplusObjects;
using Crestron.SimplSharp; 

namespace UserModule_LIVEPREMIER_SCREENPRESETS_V2_0
{
    [SplusStructAttribute(-1, true, false)]
    public class STTBAR : SplusStructureBase
    {
    
        [SplusStructAttribute(0, false, false)]
        public CrestronString PREVIEW;  
    
        [SplusStructAttribute(1, false, false)]
        public CrestronString PROGRAM;  
        
        public STTBAR( SplusObject __caller__, bool bIsStructureVolatile ) : base(__caller__, bIsStructureVolatile)
        {
            // The argument 1 is each string's maximum length, so each field holds one character.
            PREVIEW  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1, Owner );
            PROGRAM  = new CrestronString( CrestronStringEncoding.eEncodingASCII, 1, Owner );
            
        }
        
    }
}
