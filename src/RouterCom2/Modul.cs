/*
 * Keeps a static registry of modules keyed by their one-byte address, each with a name buffer and
 * current, maximum and minimum readings stored as separate bytes. Both constructors search the
 * registry for the address. On a hit they update the existing entry and leave the new object out
 * of the list; on a miss they add the new object. KalibrierungswerteEintragen writes readings into
 * the registry entry found by address, not into the instance it is called on.
 */
using System;
using System.Collections.Generic; 

namespace RouterCom2
{
	internal class Modul
	{
		public static int AnzahlAngeschlossenerModule = 0;
		/// <summary>
		/// Shared by all instances. The constructors add an object only when no entry has its
		/// address, so they never create a duplicate address.
		/// </summary>
		public static List<Modul> ListeDerAngeschlossenenModule = new List<Modul>();
    
        
		public byte modulAdresse = 0;
		public byte modulKennung = 0;
		public byte momentaneLQ = 0;
		public byte momentanerAD_low = 0;
		public byte momentanerAD_high = 0;
		public byte maxWertLQ = 0;
		public byte max_AD_WertLow = 0;
		public byte max_AD_WertHigh = 0;
		public byte minWertLQ = 0;
		public byte min_AD_WertLow = 0;
		public byte min_AD_WertHigh = 0;
		/// <summary>
		/// The second constructor replaces this 32-byte buffer with the caller's array, so its
		/// length then follows that array.
		/// </summary>
		public byte[] modulname = new byte[32];
		

		public Modul(byte _modulAdresse)
		{
            modulAdresse = _modulAdresse;
            // Find returns the first entry with this address, or null when there is none.
            Modul mod = ListeDerAngeschlossenenModule.Find(delegate(Modul _search) {
                                                               if (_search.modulAdresse == _modulAdresse)
                                                                   return true;
                                                               else
                                                                   return false;
                                                           });
			if(mod != null)
			{
                mod.modulAdresse = _modulAdresse;
                
			}
			else
			{
				// On a hit the new object is not registered, so later writes to it do not reach
				// the registry entry.
				ListeDerAngeschlossenenModule.Add(this);
			}
		}	
	
		public Modul(byte _modulAdresse, byte[] _modulName)
		{
            modulAdresse = _modulAdresse;
            Modul mod = ListeDerAngeschlossenenModule.Find(delegate(Modul _search) {
                                                               if (_search.modulAdresse == _modulAdresse)
                                                                   return true;
                                                               else
                                                                   return false;
                                                           });
			if(mod != null)
			{
                mod.modulAdresse = _modulAdresse;
                // The entry keeps a reference to the caller's array, so later changes to that
                // array show up in the stored name.
                mod.modulname = _modulName;
			}
			else
			{
				modulname = _modulName;
				ListeDerAngeschlossenenModule.Add(this);
			}

		}
        /// <summary>
        /// The entry is chosen by the _modulAdresse argument, so this can be called on any
        /// instance.
        /// </summary>
        public void KalibrierungswerteEintragen(byte _modulAdresse, byte _momentaneLQ, byte _momentanerAD_low, byte _momentanerAD_high, byte _maxWertLQ, byte _max_AD_WertLow, byte _max_AD_WertHigh,
                                                byte _minWertLQ, byte _min_AD_WertLow, byte _min_AD_WertHigh)
        {
            Modul mod = ListeDerAngeschlossenenModule.Find(delegate(Modul _search) {
                                                               if (_search.modulAdresse == _modulAdresse)
                                                                   return true;
                                                               else
                                                                   return false;
                                                           });
			if(mod != null)
			{
                // Each AD value arrives as a low and a high byte, which are stored separately and
                // not combined.
                mod.momentaneLQ = _momentaneLQ;
                mod.momentanerAD_low = _momentanerAD_low;
                mod.momentanerAD_high = _momentanerAD_high;
                mod.maxWertLQ = _maxWertLQ;
                mod.max_AD_WertLow = _max_AD_WertLow;
                mod.max_AD_WertHigh = _max_AD_WertHigh;
                mod.minWertLQ = _minWertLQ;
                mod.min_AD_WertLow = _min_AD_WertLow;
                mod.min_AD_WertHigh = _min_AD_WertHigh;
			}
            else
            {
                // With an unknown address nothing is stored and no module is added.
                Console.WriteLine("Modul nicht in Liste vorhanden");
            }

        }


	}
}
