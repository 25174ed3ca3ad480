/*
 * Turns a site enum value into a new adapter behind IAccess, one object per call, so callers only
 * ever work through the interface.
 */
using PlayClassifies;
using System;

namespace BettingBll
{
    public class Access
    {

        /// <summary>
        /// 根据站点枚举生产登录对象
        /// </summary>
        /// <param name="playWeb"></param>
        /// <returns></returns>
        public static IAccess GetAccess(PlayWebEnum playWeb)
        {
            IAccess obj;
            switch (playWeb)
            {
                case PlayWebEnum.jx:
                    obj = new JxAccess();
                    break;
                case PlayWebEnum.fh:
                    obj = new FhAccess();
                    break;
                case PlayWebEnum.al:
                    obj = new AlAccess();
                    break;
                case PlayWebEnum.hx:
                    obj = new HxAccess();
                    break;
                default:
                    // Any enum value without an adapter here, including values added later, throws
                    // MissingMemberException instead of returning null.
                    throw new MissingMemberException();

            }

            return obj;

        }
    }

}
