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
                case PlayWebEnum.聚星:
                    obj = new JxAccess();
                    break;
                case PlayWebEnum.凤凰:
                    obj = new FhAccess();
                    break;
                case PlayWebEnum.阿理:
                    obj = new AlAccess();
                    break;
                case PlayWebEnum.恒煊:
                    obj = new HxAccess();
                    break;
                default:
                    throw new MissingMemberException();

            }

            return obj;

        }
    }

}
