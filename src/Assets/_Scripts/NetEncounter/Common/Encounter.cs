/*
 * Turns encounter script text into typed story entries. The text is cut at every '!', '[' or ']'
 * character. In each piece, the quoted tag before the first colon picks one of six story types,
 * and a fresh story object of that type parses the text after it and is appended to that type's
 * list. Parsing also counts PK entries and notes whether any BG_SF entry appeared.
 */
using System.Collections.Generic;

namespace Encounter
{

    public class Encounter
    {

        /// <summary>
        /// 遭遇数据
        /// </summary>
        public EncounterData force;

        /// <summary>
        /// 剧本PK局数
        /// </summary>
        public int count = 0;

        /// <summary>
        /// 是否有救场，没救场跳前端救场剧情
        /// </summary>
        public bool hadSoldiers = false;

        /// <summary>
        /// PK
        /// </summary>
        public List<Story_PK> story_PKList;

        /// <summary>
        /// PK结果
        /// </summary>
        public List<Story_ENDPK> story_EndPKList;

        /// <summary>
        /// 出兵
        /// </summary>
        public List<Story_BeginSF> story_BeginSFList;
        /// <summary>
        /// Filled in script order by SF and END_SF entries; END_SF entries carry no payload.
        /// </summary>
        public List<Story_SF> story_SFList;
        public List<Story_ENDSF> story_EndSFList;

        /// <summary>
        /// 结果
        /// </summary>
        public List<Story_FINAL> story_FinalList;

        public int IID;

        public Encounter()
        {
            force = new EncounterData();
            story_PKList = new List<Story_PK>();
            story_EndPKList = new List<Story_ENDPK>();
            story_BeginSFList = new List<Story_BeginSF>();
            story_SFList = new List<Story_SF>();
            story_EndSFList = new List<Story_ENDSF>();
            story_FinalList = new List<Story_FINAL>();
        }

        /// <summary>
        /// Builds new empty lists rather than sharing the source's lists, then fills them by
        /// parsing the juben of the newly built force.
        /// </summary>
        public Encounter(Encounter _encounter)
        {
            force = new EncounterData(_encounter.force);

            story_PKList = new List<Story_PK>();
            story_EndPKList = new List<Story_ENDPK>();
            story_BeginSFList = new List<Story_BeginSF>();
            story_SFList = new List<Story_SF>();
            story_EndSFList = new List<Story_ENDSF>();
            story_FinalList = new List<Story_FINAL>();

            AnalysisMsg(force.juben);
        }

        /// <summary>
        /// 剧本解析
        /// </summary>
        /// <param name="msgs"></param>
        public void AnalysisMsg(string[] msgs)
        {
            // The lines are joined with no separator, so only the '!', '[' and ']' characters in
            // the text mark where entries end.
            string msg = string.Empty;
            for (int i = 0; i < msgs.Length; i++)
            {
                msg += msgs[i];
            }
            AnalysisMsg(msg);
        }
        public void AnalysisMsg(string msg)
        {
            // Only the counters are reset; entries already in the lists stay, so calling this
            // again appends to them.
            count = 0;
            hadSoldiers = false;
            // Empty pieces are dropped, so the text ["PK":a]!["FINAL":b] gives the two pieces
            // "PK":a and "FINAL":b.
            string[] msgs = msg.Split("![]".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < msgs.Length; i++)
            {
                AnalysisStory(msgs[i]);
            }
        }

        private void AnalysisStory(string story)
        {
            // For "PK":a, this gives "PK" and a, and splitting the first part on quotes gives the
            // tag PK. Only msgs[1] is passed on, so text after a second colon is lost, and a known
            // tag other than END_SF with nothing after its colon throws.
            string[] msgs = story.Split(":".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            switch (msgs[0].Split("\"".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries)[0])
            {
                case "PK":
                    story_PKList.Add(Creat_PKStory(msgs[1]));
                    count++;
                    break;
                case "END_PK":
                    story_EndPKList.Add(Creat_EndPKStory(msgs[1]));
                    break;
                case "BG_SF":
                    story_BeginSFList.Add(Creat_BeginSFStory(msgs[1]));
                    hadSoldiers = true;
                    break;
                case "SF":
                    story_SFList.Add(Creat_SFStory(msgs[1]));
                    break;
                case "END_SF":
                    story_EndSFList.Add(Creat_EndSFStory());
                    break;
                case "FINAL":
                    story_FinalList.Add(Creat_FinalStory(msgs[1]));
                    break;
                // Pieces with an unrecognised tag are skipped without error.
                default:

                    break;
            }
        }

        /// <summary>
        /// Each factory creates an empty story and lets it parse its own payload text.
        /// </summary>
        private Story_PK Creat_PKStory(string msg)
        {
            Story_PK pk = new Story_PK();
            pk.AnalysisMsg(msg);

            return pk;
        }

        private Story_ENDPK Creat_EndPKStory(string msg)
        {
            Story_ENDPK pk = new Story_ENDPK();
            pk.AnalysisMsg(msg);

            return pk;
        }

        private Story_BeginSF Creat_BeginSFStory(string msg)
        {
            Story_BeginSF sf = new Story_BeginSF();
            sf.AnalysisMsg(msg);

            return sf;
        }

        private Story_SF Creat_SFStory(string msg)
        {
            Story_SF sf = new Story_SF();
            sf.AnalysisMsg(msg);

            return sf;
        }

        private Story_ENDSF Creat_EndSFStory()
        {
            Story_ENDSF sf = new Story_ENDSF();

            return sf;
        }

        private Story_FINAL Creat_FinalStory(string msg)
        {
            Story_FINAL final = new Story_FINAL();
            final.AnalysisMsg(msg);

            return final;
        }
    }
}
