using System;

namespace Advantech.AdamForm
{
    /// <summary>
    /// CJC (Cold Junction Compensation) Temperature Offset Calculator
    /// </summary>
    class CjcTempOffsetCalculator
    {
        private double[] m_mapTable;
        private double m_lowTemperature;
        private double m_highTemperature;
        /// <summary>
        /// Must equal the spacing of every table. Both the index calculation and the interval end
        /// points are derived from it.
        /// </summary>
        private double m_temperatureInterval = 10.0;

        /// <summary>
        /// A type outside the enum gives a null table and limits of 0. A lookup that passes the
        /// range check then fails with NullReferenceException.
        /// </summary>
        public CjcTempOffsetCalculator(ThermocoupleHelper.ThermocoupleType type)
        {
            m_mapTable = ThermocoupleHelper.GetMapTable(type);
            m_lowTemperature = ThermocoupleHelper.GetLowTemperature(type);
            m_highTemperature = ThermocoupleHelper.GetHighTemperature(type);
        }

        /// <summary>
        /// Convert temperature to voltage using linear interpolation
        /// </summary>
        private double GetVoltage(double temperature)
        {
            if (temperature < m_lowTemperature || temperature > m_highTemperature)
                throw new ArgumentOutOfRangeException("Temperature is out of range.");

            // The temperature is at least the low limit here, so the cast truncates like floor.
            // For J at 25 °C: (25 + 210) / 10 = 23.5, which selects index 23 (20 °C, 1.019 mV) and
            // index 24 (30 °C, 1.537 mV) and gives 1.019 + 0.5 * 0.518 = 1.278 mV.
            int index_left = (int)((temperature - m_lowTemperature) / m_temperatureInterval);
            int index_right = index_left + 1;

            // The last point has no right neighbour. For J at 1200 °C the index is 141 of 142, and
            // that entry is returned without interpolation.
            if (index_right >= m_mapTable.Length)
                return m_mapTable[index_left];

            // Linear interpolation between two known points
            double temperature1 = m_lowTemperature + index_left * m_temperatureInterval;
            double temperature2 = temperature1 + m_temperatureInterval;

            double voltage1 = m_mapTable[index_left];
            double voltage2 = m_mapTable[index_right];

            // Linear formula: Y = Y1 + (X - X1) * (Y2 - Y1) / (X2 - X1)
            double voltage = voltage1 + ((temperature - temperature1) / (temperature2 - temperature1)) * (voltage2 - voltage1);
            return voltage;
        }

        /// <summary>
        /// Convert voltage to temperature using linear interpolation
        /// </summary>
        private double GetTemperature(double voltage)
        {
            // The bounds come from the first and last entries, which are the extremes only while
            // the table keeps rising.
            if (voltage < m_mapTable[0] || voltage > m_mapTable[m_mapTable.Length - 1])
                throw new ArgumentOutOfRangeException("Voltage is out of range.");

            // Find the interval containing the voltage
            int index_left = 0;
            int index_right = 0;

            // The loop keeps the last entry below the voltage, so on a rising table index_left is
            // the lower end of the containing interval.
            for (int i = 0; i < m_mapTable.Length; i++)
            {
                // This check also prevents a division by zero. A voltage equal to entry 0 has no
                // entry below it, which would leave both indices at 0.
                if (voltage == m_mapTable[i])
                    return m_lowTemperature + i * m_temperatureInterval;

                if (voltage > m_mapTable[i])
                {
                    index_left = i;
                    index_right = i + 1;
                }
            }

            // Define points according to %Y = %Y1 + (%X - %X1) * (%Y2-%Y1) / (%X2 - %X1)
            double voltage1 = m_mapTable[index_left];
            double voltage2 = m_mapTable[index_right];
            // For J at 1.278 mV the last lower entry is index 23 (1.019 mV), so the result is 20 +
            // 0.259 * 10 / 0.518 = 25 °C, matching the forward example.
            double temperature1 = m_lowTemperature + index_left * m_temperatureInterval;
            double temperature2 = temperature1 + m_temperatureInterval;

            // Linear interpolation to find exact temperature
            double temperature = temperature1 + (voltage - voltage1) * (temperature2 - temperature1) / (voltage2 - voltage1);
            return temperature;
        }

        /// <summary>
        /// Calculate CJC temperature offset
        /// </summary>
        /// <param name="compensatedTemperature">Compensated temperature</param>
        /// <param name="targetCompensatedTemperature">Target compensated temperature</param>
        /// <param name="currentCjcTemperature">Current CJC temperature reading</param>
        /// <param name="enableVerification">Enable verification calculation (default false)</param>
        /// <returns>CJC temperature offset to be applied, or 0 when a value is out of range</returns>
        public double GetCjcOffset(double compensatedTemperature, double targetCompensatedTemperature, double currentCjcTemperature, bool enableVerification = false)
        {
            // Step 1: Convert temperature to voltage using linear transformation
            // Temperature(CT) -> Temperature(V)
            double actualTemperatureVolt;
            // Steps 1 to 3 remove the cold-junction voltage from the reading to leave the
            // thermocouple's own voltage. For J with a reading of 30 °C and a CJC of 20 °C: 1.537
            // - 1.019 = 0.518 mV.
            try
            {
                actualTemperatureVolt = GetVoltage(compensatedTemperature);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Every rejected input returns 0, the same value as a needed offset of zero, so
                // callers cannot tell the two cases apart.
                return 0;
            }

            // Step 2: Convert current CJC temperature to voltage
            // Temperature(CT) -> Temperature(V)
            double actualCjcTemperatureVolt;
            try
            {
                actualCjcTemperatureVolt = GetVoltage(currentCjcTemperature);
            }
            catch (ArgumentOutOfRangeException)
            {
                return 0;
            }

            // Step 3: Subtract the two voltages
            // %actualTemperatureVolt - %actualCjcTemperatureVolt
            double adcVoltage = actualTemperatureVolt - actualCjcTemperatureVolt;

            // Step 4: Target compensated temperature to voltage
            // Temperature(CT) -> Temperature(V)
            double targetCompensatedTemperatureVolt;
            try
            {
                targetCompensatedTemperatureVolt = GetVoltage(targetCompensatedTemperature);
            }
            catch (ArgumentOutOfRangeException)
            {
                return 0;
            }

            // Step 5: Target value calculation
            // Target value temperature voltage - subtract result in step 3
            double targetVoltage = targetCompensatedTemperatureVolt - adcVoltage;

            // Step 6: Convert voltage back to temperature
            // Voltage(V) -> Temperature(CT)
            double targetTemperature;
            // With a target of 25 °C: 1.278 - 0.518 = 0.760 mV. That lies between 0.507 mV (10 °C)
            // and 1.019 mV (20 °C) and gives about 14.94 °C, so the offset is 14.94 - 20 = -5.06
            // °C.
            try
            {
                targetTemperature = GetTemperature(targetVoltage);
            }
            catch (ArgumentOutOfRangeException)
            {
                return 0;
            }

            // Step 7: Calculate CJC offset
            // Subtract the current CJC temperature
            double cjcOffset = targetTemperature - currentCjcTemperature;

            // Step 8: Optional verification
            if (enableVerification)
            {
                double verificationTemperature;
                try
                {
                    // Rebuilds the reading the module would give at the new CJC temperature. It
                    // differs from the target only by interpolation error.
                    double verificationVoltage = GetVoltage(targetTemperature) + adcVoltage;
                    verificationTemperature = GetTemperature(verificationVoltage);
                }
                catch (ArgumentOutOfRangeException)
                {
                    return 0;
                }

                // The verification should give us back the target temperature
                if (Math.Abs(verificationTemperature - targetCompensatedTemperature) > 0.1)
                {
                    // Not caught here, so callers that enable verification must handle
                    // InvalidOperationException. The tolerance is 0.1 °C.
                    throw new InvalidOperationException($"Verification failed: expected {targetCompensatedTemperature:F2}°C, " +
                        $"but got {verificationTemperature:F2}°C");
                }
            }

            return cjcOffset;
        }
    }
}
