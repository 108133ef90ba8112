using System;
using System.Data;
using System.Runtime.CompilerServices;
using System.Speech.Synthesis;

namespace POS
{
    /// <summary>
    /// Speaks goods names and payments through the sound card (System.Speech), as switched on
    /// in the settings (t_SystemPara FSpeechGoods / FSpeechPayInfo, rate FSpeechRate). Where no
    /// speech engine exists (Mono) nothing is said and the sale goes on.
    /// </summary>
    public static class SoundHelper
    {
        // A SpeechSynthesizer, held as object so that this class loads without System.Speech.
        private static object synth;
        private static bool bUnavailable = false;

        public static void SetSpeechGoods(string sText)
        {
            Speak(sText, "FSpeechGoods");
        }

        public static void SetSpeechPayInfo(string sText)
        {
            Speak(sText, "FSpeechPayInfo");
        }

        private static void Speak(string sText, string sFlagField)
        {
            if (bUnavailable || string.IsNullOrEmpty(sText)) return;
            try
            {
                DataTable dt = DataHelperLocal.GetDataTable("select " + sFlagField + ",FSpeechRate from t_SystemPara");
                if (dt == null || dt.Rows.Count == 0 || CommFunc.ConvertDBNullToInt32(dt.Rows[0][0]) <= 0) return;
                SpeakAsync(sText, CommFunc.ConvertDBNullToInt32(dt.Rows[0][1]));
            }
            catch (Exception ex)
            {
                bUnavailable = true;
                Console.WriteLine("speech: " + ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void SpeakAsync(string sText, int iRate)
        {
            if (synth == null) synth = new SpeechSynthesizer();
            SpeechSynthesizer ss = (SpeechSynthesizer)synth;
            ss.Rate = Math.Max(-10, Math.Min(10, iRate));
            ss.SpeakAsyncCancelAll();
            ss.SpeakAsync(sText);
        }
    }
}
