using System;

namespace System.Common
{
    /// <summary>
    /// State of a ChargeHistory row.
    /// </summary>
    public enum ChargeState
    {
        PROCESSED = 0,
        Processing = 0,
        Success = 1
    }

    /// <summary>
    /// State of a ChargeHistory row written by billing.
    /// </summary>
    public enum ChargeStatus
    {
        Success = 1
    }

    /// <summary>
    /// ChargeHistory.ChargeType.
    /// </summary>
    public enum ChargeType
    {
        Charge = 0,
        Service = 1
    }

    /// <summary>
    /// ChargeHistory.ChargeMode of a top-up.
    /// </summary>
    public enum ChargeMode
    {
        WEB = 0
    }

    /// <summary>
    /// ChargeHistory.ChargeMode of billing income.
    /// </summary>
    public enum ChargeModeType
    {
        Deduct = 1
    }

    /// <summary>
    /// Currency of charge and payment rows.
    /// </summary>
    public enum CurrencyType
    {
        CNY = 1
    }

    /// <summary>
    /// PaymentHistory.PaymentType.
    /// </summary>
    public enum PaymentType
    {
        ServicePay = 1,
        Service = 2,
        ServiceRank = 3,
        RankTake = 4
    }

    /// <summary>
    /// CallHistory.Status.
    /// </summary>
    public enum CallStatus
    {
        CallingByServiceSide = 1,
        Talking = 2,
        Failed = 3
    }

    /// <summary>
    /// Service.State.
    /// </summary>
    public enum ServiceState
    {
        Checking = 0
    }

    /// <summary>
    /// Request type of an outbound call.
    /// </summary>
    public static class CallType
    {
        public const byte Web = 1;
    }

    /// <summary>
    /// SystemSettings.UserMode.
    /// </summary>
    public static class SystemUserMode
    {
        /// <summary>
        /// Numbers are handed out locally from the pool [StartUserID, EndUserID].
        /// </summary>
        public const byte NORMAL = 0;
    }
}
