/*
 * Picks the classifier object that turns a betting plan into a site's bet format, given a site, a
 * play name and a lottery. GetClassify dispatches on the site to one private helper per site. Each
 * helper switches on the lottery's description string to choose one of the static per-site,
 * per-category lists, then returns the first entry whose IsMatching accepts the play name and
 * lottery. Every entry is a single instance created once in a static field, so all callers that
 * get a classifier share the same object. A null result means the site, category or play was not
 * matched.
 */
using System.Collections.Generic;
using System.Linq;
using PlayClassifies.fh.PK10;
using PlayClassifies.fh.快三;
using PlayClassifies.fh.时时彩;
using PlayClassifies.hx.PK10;
using PlayClassifies.hx.十一选五;
using PlayClassifies.hx.时时彩;
using PlayClassifies.jx.快三;
using PlayClassifies.jx.十一选五;
using PlayClassifies.velbelia;
using PlayClassifies.al.PK10;
using PlayClassifies.al.时时彩;
using PlayClassifies.jx.PK10;
using PlayClassifies.jx.时时彩;

namespace PlayClassifies
{
    public static class PlayClassifyControl
    {
       
        /// <summary>
        /// 通过网站和玩法获取分类器
        /// </summary>
        public static LocalClassify.IClassify GetClassify(PlayWebEnum WebName, string PlayName, LocalLotteryEnum lottery)
        {
           // Starts as null, so a site value with no case below falls through and null is returned
           // to the caller.
           LocalClassify.IClassify classify = null;
            switch (WebName)
            {
                case PlayWebEnum.jx:
                    classify = GetClassifyJx(PlayName,  lottery);
                    break;
                case PlayWebEnum.fh:
                    classify = GetClassifyFh(PlayName,  lottery);
                    break;
                case PlayWebEnum.al:
                    classify = GetClassifyAl(PlayName, lottery);
                    break;
                case PlayWebEnum.hx:
                    classify = GetClassifyHx(PlayName, lottery);
                    break;

            }
            return classify;
        }
        /// <summary>
        /// 获取hx网站玩法对应的分类器
        /// </summary>
        private static LocalClassify.IClassify GetClassifyHx(string playName, LocalLotteryEnum localLotteryEnum)
        {
            // The category is chosen by comparing the enum's description text, so a lottery whose
            // description is not one of these exact strings falls to the default null.
            switch (localLotteryEnum.GetDescription())
            {
                // FirstOrDefault stops at the first classifier that accepts, so list order decides
                // which one wins when two patterns match the same name. No match gives null.
                case "时时彩": return ClassifiesHx时时彩.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                case "十一选五": return ClassifiesHx十一选五.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                case "PK10": return ClassifiesHxPK10.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                default: return null;
            }
        }


        /// <summary>
        /// 获取al网站玩法对应的分类器
        /// </summary>
        private static LocalClassify.IClassify GetClassifyAl(string playName, LocalLotteryEnum localLotteryEnum)
        {
            switch (localLotteryEnum.GetDescription())
            {
                // Both categories return null explicitly, the same result as the default case,
                // since this site has no lists for them.
                case "快三":
                case "十一选五": return null;

                case "时时彩": return ClassifiesAl时时彩.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                 case "PK10" : return ClassifiesAlPK10.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                default: return null;
            }
        }

        /// <summary>
        /// 获取fh网站玩法对应的分类器
        /// </summary>
        private static LocalClassify.IClassify GetClassifyFh(string playName, LocalLotteryEnum localLotteryEnum)
        {
            switch (localLotteryEnum.GetDescription())
            {
                case "时时彩": return ClassifiesFh时时彩.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                case "PK10": return ClassifiesFhPK10.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                case "快三":return ClassifiesFh快三.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                case "十一选五": return ClassifiesFh十一选五.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                default: return null;
            }
        }


        /// <summary>
        /// 获取jx网站玩法对应的分类器
        /// </summary>
        private static LocalClassify.IClassify GetClassifyJx(string playName, LocalLotteryEnum localLotteryEnum)
        {

            switch (localLotteryEnum.GetDescription())
            {
                case "时时彩": return ClassifiesJx时时彩.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                case "PK10": return ClassifiesJxPK10.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                case "快三": return ClassifiesJx快三.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                case "十一选五":return ClassifiesJx十一选五.FirstOrDefault(i => i.IsMatching(playName, localLotteryEnum));
                default: return null;
            }

        }

        /// <summary>
        /// 通过玩法名称获取分类器
        /// </summary>
        static IplayClassify GetClassifyVelbelia(string PlayName, LocalLotteryEnum localLottery)
        {
           // Unlike the site helpers, this looks up the velbelia plan classifiers, which take no
           // site. The velbelia IsMatching implementations shown store the play name on the
           // instance they are called on. Because these are shared static instances, that name,
           // and any plan data loaded later, stays on the object between lookups.
           return iplayClassifies.FirstOrDefault(i => i.IsMatching(PlayName, localLottery));

        }

        /// <summary>
        /// Order matters here as in the site lists: a play name goes to the first entry whose
        /// IsMatching returns true. The shown entries first check the lottery and then assign
        /// PlayName before testing their regex, so an entry that rejects a name can still have its
        /// PlayName overwritten.
        /// </summary>
        private static List<IplayClassify> iplayClassifies = new List<IplayClassify>()
        {
            new PlayClassifies.velbelia.velbeliaPlayDWD(),
            new PlayClassifies.velbelia.velbeliaPlayDWDDS() ,
            new PlayClassifies.velbelia.velbeliaPlayDWDDX() ,
            new PlayClassifies.velbelia.velbeliaPlayZXDS() ,
            new PlayClassifies.velbelia.velbeliaPlayZXFS() ,
            new PlayClassifies.velbelia.velbeliaPlayZX6FS() ,
            new PlayClassifies.velbelia.velbeliaPlayZX3FS() ,
            new PlayClassifies.velbelia.velbeliaPlaySHJH() ,
            new PlayClassifies.velbelia.velbeliaPlayX军X胆() ,
            new PlayClassifies.velbelia.velbeliaPlayX军大小or单双() ,
            new PlayClassifies.velbelia.velbeliaPlay前x名x注() ,
            new PlayClassifies.velbelia.velbeliaPlayX军杀X码() ,
            new PlayClassifies.velbelia.velbeliaPlayXVSX龙虎() ,


       };
        #region
        /// <summary>
        /// The per-site, per-category lists follow. Each is read only through its matching site
        /// helper, and the entries are constructed once, when the class is first used.
        /// </summary>
        private static List<LocalClassify.IClassify> ClassifiesJxPK10 = new List<LocalClassify.IClassify>()
        {
            new jx.PK10.JxX位X码(),
            new jx.PK10.JxX军X胆(),
            new jx.PK10.jxXVSX龙虎(),
            new jx.PK10.jxX军大小or单双(),
            new jx.PK10.jxX名大小or单双(),
            new jx.PK10.jx冠亚和值大小or单双(),
            new jx.PK10.jx第X名X码() ,
            new jx.PK10.jxX号大小or单双()
        };

        private static List<LocalClassify.IClassify> ClassifiesJx时时彩 = new List<LocalClassify.IClassify>()
         {
              new jx.时时彩.JxX位X码(),
              new jx.时时彩.JxX位大小or单双(),
              new jx.时时彩.Jx五星独胆(),
              new jx.时时彩.Jx前中后三定X码(),
              new jx.时时彩.Jx前中后三组X复式(),
              new jx.时时彩.JxX位杀X码(),
              new jx.时时彩.Jx前后X单复式X注(),
          };

        private static List<LocalClassify.IClassify> ClassifiesJx快三 = new List<LocalClassify.IClassify>()
         {
              new jx.快三.jx三不同号通选(),
              new jx.快三.jx二不同号(),
              new jx.快三.jx二同号复选(),
              new jx.快三.jx和值大小or单双(),
          };

        private static List<LocalClassify.IClassify> ClassifiesJx十一选五 = new List<LocalClassify.IClassify>()

         {
              new jx.十一选五.jxX位X码(),
              new jx.十一选五.jxX位大小or单双(),
              new jx.十一选五.JX任选XX码(),
          };

        private static List<LocalClassify.IClassify> ClassifiesFhPK10 = new List<LocalClassify.IClassify>()
        {
            new fh.PK10.FhX军X胆(),
            new fh.PK10.FhX军大小or单双(),
            new fh.PK10.FhX军杀X码(),
            new fh.PK10.FhX号大小or单双(),
            new fh.PK10.FhX名大小or单双(),
            new fh.PK10.Fh前5独胆(),
            new fh.PK10.Fh第X名X码()
            
        };
        private static List<LocalClassify.IClassify> ClassifiesFh时时彩 = new List<LocalClassify.IClassify>()
         {
              new fh.时时彩.FhX位X码(),
              new fh.时时彩.FhX位大小or单双(),
              new fh.时时彩.FhX位杀X码(),
              new fh.时时彩.Fh总和大小or单双(),
          };

        private static List<LocalClassify.IClassify> ClassifiesFh快三 = new List<LocalClassify.IClassify>()
         {

              new fh.快三.Fh二同号复选(),
              new fh.快三.Fh和值大小or单双(),
          };


        /// <summary>
        /// This list is empty, so the fh 十一选五 lookup always finds nothing and returns null.
        /// </summary>
        private static List<LocalClassify.IClassify> ClassifiesFh十一选五 = new List<LocalClassify.IClassify>()

         {

          };


        private static List<LocalClassify.IClassify> ClassifiesAlPK10 = new List<LocalClassify.IClassify>()
        {
            new al.PK10.AlX军X胆(),
            new al.PK10.AlX军大小or单双(),
            new al.PK10.AlX军杀X码(),
            new al.PK10.AlX号大小or单双(),
            new al.PK10.AlX号车位置(),
            new al.PK10.AlX名大小or单双(),
            new al.PK10.Al冠亚和值大小or单双(),
            new al.PK10.Al前5独胆(),
            new al.PK10.Al第X名X码(),
            
        };
        private static List<LocalClassify.IClassify> ClassifiesAl时时彩 = new List<LocalClassify.IClassify>()
         {
              new al.时时彩.AlX位X码(),
              new al.时时彩.AlX位大小or单双(),
              new al.时时彩.AlX位杀X码(),
              new al.时时彩.Al总和大小or单双(),
          };

        #endregion
        #region
        /// <summary>
        /// The hx lists mirror the others. hx has no 快三 list, so GetClassifyHx sends that category
        /// to its default null.
        /// </summary>
        private static List<LocalClassify.IClassify> ClassifiesHx时时彩 = new List<LocalClassify.IClassify>()
         {
              new hx.时时彩.HxX位X码(),
              new hx.时时彩.HxX位大小or单双(),
              new hx.时时彩.Hx前中后组X复式(),
              new hx.时时彩.前or后二单式(),
              new hx.时时彩.前or后二复式(),
          };

        private static List<LocalClassify.IClassify> ClassifiesHx十一选五 = new List<LocalClassify.IClassify>()

         {
              new hx.十一选五.HxX位X码(),
              new hx.十一选五.HxX位单双(),
              new hx.十一选五.Hx任选XX码(),
          };

        private static List<LocalClassify.IClassify> ClassifiesHxPK10 = new List<LocalClassify.IClassify>()
        {
            new hx.PK10.HxX军X胆(),
            new hx.PK10.HxX军大小or单双(),
            new hx.PK10.HxX军杀X码(),
            new hx.PK10.HxX号大小or单双(),
            new hx.PK10.HxX名X码(),
            new hx.PK10.HxX名大小or单双()


        };
        #endregion
    }
}
