/*
 * Estimates the response time on a target link from one measured response. The measured time is
 * split into transfer time, round-trip time and leftover server time. The total is then rebuilt
 * with the target bandwidth and latency, and the three target parts are kept in public fields.
 */
namespace DrareDor
{
    public class cPredict
    {
        public double ServerProcessing;
        public double BandwidthDelay;
        public double RoundtripDelay;
        
        public cPredict()
        {
        }
    
        public double CalculateEstimatedResponseTime(double dDataSize, double dRoundtrips, double dCurrentResponseTime, double dCurrentBandwidth, double dCurrentLatency, double dTargetBandwidth, double dTargetLatency, double dAdjustedBandwidth)
        {

            // For example, 128000 bytes at bandwidth 1000 with factor 1 gives 1024000 / 1024000 =
            // 1.
            double bandwidthCapture = dDataSize * 8 / (dCurrentBandwidth * 1024 * dAdjustedBandwidth);
            // For example, 10 round trips at latency 100 give 10 * 100 * 0.9 = 900, which becomes
            // 0.9 after the division by 1000 below.
            double roundtripCapture = dRoundtrips * dCurrentLatency * GetAdjustedLatency(dCurrentLatency);
            double serverProcess = dCurrentResponseTime - (bandwidthCapture + roundtripCapture / 1000);
            // The clamp stops a response faster than the modelled network time from giving
            // negative server time.
            if (serverProcess <= 0)
            {
                serverProcess = 0;
            }

            double bandwidthDelay = dDataSize * 8 / (dTargetBandwidth * 1024 * dAdjustedBandwidth);
            double roundtripDelay = dRoundtrips * dTargetLatency * GetAdjustedLatency(dTargetLatency);
            double dPrediction = serverProcess + (bandwidthDelay + roundtripDelay / 1000);
            ServerProcessing = serverProcess;
            BandwidthDelay = bandwidthDelay;
            // It is stored already divided by 1000, so the three fields add up to the returned
            // prediction.
            RoundtripDelay = roundtripDelay / 1000;
            return dPrediction;
        }
        private double GetAdjustedLatency(double dLatency)
        {
            // The factor falls linearly from 1 at 0 to 0.6 at 400 and stays 0.6 above that, so it
            // is continuous at 400.
            if (dLatency <= 400)
            {
                return (1000 - dLatency) / 1000;
            }
            else
            {
                return 0.6;
            }

        }
    }
}
