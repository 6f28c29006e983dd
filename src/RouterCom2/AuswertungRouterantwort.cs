/*
 * Dispatches an answer on byte 0. Only 0x88 goes to LordevanSchnellBefehlAuswertung, and every
 * other value is ignored.
 */
namespace RouterCom2{
    class AuswertungRouterantwort{

        byte[] antwort;

        public AuswertungRouterantwort(byte[] antwort){
            
            this.antwort = antwort;

            switch(antwort[0]){

                case 0x88:    // Antwort Lordevan Schnellbefehl (0x88)

                    new LordevanSchnellBefehlAuswertung(antwort);
                break;
            }
        }       
    }
}
