/*
 * Maps the engine's uint status codes to RESULT values through nested range tests. Zero, 0xca,
 * 0x80000007 and 0x8000000f are matched directly. Each block of codes from 0x80000001 up to
 * 0x80000021 becomes a small switch index by adding a constant under unchecked int arithmetic.
 * Codes that hit no case, such as 0x80000000 or the gaps between blocks, become ERR_FAILED.
 */
namespace HmiGfx
{
    /// <summary>
    /// The compiled native half's status mapper: the engine's uint status codes to RESULT.
    /// </summary>
    static unsafe partial class NativeHalf
    {
        /// <summary>
        /// The splits at 0x8000000f, 0x80000007 and 0xca send each code to exactly one exact match
        /// or switch. The method keeps no state, and its unchecked arithmetic cannot throw on any
        /// uint.
        /// </summary>
        internal static RESULT MapCfResultToResult(uint cfResult)
        {
            if (cfResult <= 0x8000000fU)
            {
                if (cfResult != 0x8000000fU)
                {
                    if (cfResult <= 0x80000007U)
                    {
                        if (cfResult != 0x80000007U)
                        {
                            // Codes up to 0xca: only 0 is success and 0xca is ERR_SAME_VALUE,
                            // while 1 through 0xc9 all fall to ERR_FAILED.
                            if (cfResult <= 0xcaU)
                            {
                                if (cfResult != 0xcaU)
                                {
                                    if (cfResult != 0U)
                                        return RESULT.ERR_FAILED;

                                    return RESULT.SUCCESS;
                                }
                                else
                                {
                                    return RESULT.ERR_SAME_VALUE;
                                }
                            }

                            // Here cfResult lies in 0xcb..0x80000006. Casting 0x80000001 to int
                            // gives -2147483647, and adding int.MaxValue gives case 0; 0x80000006
                            // gives case 5. 0x80000000 yields -1, and small positive codes
                            // overflow to negatives, so both reach default.
                            switch (unchecked((int)cfResult + int.MaxValue))
                            {
                                case 0:
                                    {
                                        return RESULT.ERR_NOT_SUPPORTED;
                                    }

                                case 1:
                                    {
                                        return RESULT.ERR_CANCELLED;
                                    }

                                case 2:
                                    {
                                        return RESULT.ERR_TIMEOUT;
                                    }

                                case 3:
                                    {
                                        return RESULT.ERR_INVALID_ARGUMENTS;
                                    }

                                case 4:
                                    {
                                        return RESULT.ERR_ACCESS_DENIED;
                                    }

                                case 5:
                                    {
                                        return RESULT.ERR_INVALID_POINTER;
                                    }

                                default:
                                    {
                                        return RESULT.ERR_FAILED;
                                    }
                            }
                        }
                        else
                        {
                            return RESULT.ERR_FILE_NOT_FOUND;
                        }
                    }

                    // Only 0x80000008..0x8000000e reach this switch. 0x80000008 is int
                    // -2147483640, so adding 2147483640 gives case 0, and 0x8000000e gives case 6.
                    switch (unchecked((int)cfResult + 2147483640))
                    {
                        case 0:
                            {
                                return RESULT.ERR_NO_INIT;
                            }

                        case 1:
                            {
                                return RESULT.ERR_NO_INTERFACE;
                            }

                        case 2:
                            {
                                return RESULT.ERR_INVALID_OBJECT_STATE;
                            }

                        case 3:
                            {
                                return RESULT.ERR_UNEXPECTED;
                            }

                        case 4:
                            {
                                return RESULT.ERR_EXISTS;
                            }

                        case 5:
                            {
                                return RESULT.ERR_ABANDONED;
                            }

                        case 6:
                            {
                                return RESULT.ERR_REQUEST_ABORTED;
                            }

                        default:
                            {
                                return RESULT.ERR_FAILED;
                            }
                    }
                }
                else
                {
                    // 0x8000000f sits between the second and third blocks, so it is matched on its
                    // own here.
                    return RESULT.ERR_UNKNOWN_IDENTIFIER;
                }
            }

            // Codes above 0x8000000f: adding 2147483632 turns 0x80000010 (int -2147483632) into
            // case 0 and 0x80000021 into case 17. Anything higher matches no case; 0xffffffff, for
            // example, is int -1 and gives index 2147483631.
            switch (unchecked((int)cfResult + 2147483632))
            {
                case 0:
                    {
                        return RESULT.ERR_INCONSISTENT_CONFIGURATION;
                    }

                case 1:
                    {
                        return RESULT.ERR_REQUEST_REJECTED;
                    }

                case 2:
                    {
                        return RESULT.ERR_SUBSCRIPTION_LOST;
                    }

                case 3:
                    {
                        return RESULT.ERR_NOT_IMPLEMENTED;
                    }

                case 4:
                    {
                        return RESULT.ERR_EMPTY_VALUE;
                    }

                case 5:
                    {
                        return RESULT.ERR_NO_AGGREGATION;
                    }

                case 6:
                    {
                        return RESULT.ERR_CONNECTION_LOST;
                    }

                case 7:
                    {
                        return RESULT.ERR_INVALID_SUBSCRIPTION;
                    }

                case 8:
                    {
                        return RESULT.ERR_INVALID_SYSTEM;
                    }

                case 9:
                    {
                        return RESULT.ERR_INVALID_CREF;
                    }

                case 10:
                    {
                        return RESULT.ERR_INVALID_OTYPE;
                    }

                case 11:
                    {
                        return RESULT.ERR_INVALID_LANGUAGE;
                    }

                case 12:
                    {
                        return RESULT.ERR_NOT_EXISTING;
                    }

                case 13:
                    {
                        return RESULT.ERR_NO_MEMORY;
                    }

                // Indices 14 and 15, codes 0x8000001e and 0x8000001f, break out of the switch and
                // so end at the ERR_FAILED fallback.
                case 14:
                    {
                        break;
                    }

                case 15:
                    {
                        break;
                    }

                case 16:
                    {
                        return RESULT.ERR_ALREADY_REGISTERED;
                    }

                case 17:
                    {
                        return RESULT.ERR_CLASS_NOT_REGISTERED;
                    }
            }

            // Shared fallback for the two break cases and for every code above 0x8000000f without
            // a case in the switch above.
            return RESULT.ERR_FAILED;
        }
    }
}
