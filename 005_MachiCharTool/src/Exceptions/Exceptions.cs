/*
 * Collects error topics, each a prefix, a message and optional extra data, which an exception can
 * carry as an array. ErrorChecker runs predicates, records a topic for each one that returns true,
 * and reports whether any topic has been recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MachiCharTool.Exceptions {
    public class ElsanorToolException : Exception {
        public ElsanorToolException() : base() { }
        public ElsanorToolException(TopicInfo[] TopicInfos) : this() {
            this.TopicInfos = TopicInfos;
        }
        public TopicInfo[] TopicInfos { get; set; }
    }
    public class TopicInfo {
        public string Message { get; set; }
        public string Prefix { get; set; }
        public object[] ExtendDatas { get; set; }
        public TopicInfo() { }
        public TopicInfo(string Prefix, string Message, params object[] datas) {
            this.Message = Message;
            this.Prefix = Prefix;
            this.ExtendDatas = datas;
        }
    }
    public class ErrorChecker {
        private List<TopicInfo> topicList = new List<TopicInfo>();
        /// <summary>
        /// ToArray returns a new array, so later checks do not change an array already handed out.
        /// </summary>
        public TopicInfo[] TopicList { get { return this.topicList.ToArray(); } }
        public bool HasError { get { return this.topicList.Count != 0; } }
        public bool IsError(Func<bool> pred, TopicInfo topic) {
            var result = pred();
            // A true predicate means an error. Duplicates are matched on Prefix and Message only,
            // so a topic differing just in ExtendDatas is not added again.
            if (result
                && this.topicList.Where(x => x.Prefix == topic.Prefix && x.Message == topic.Message).Count() == 0) {
                this.topicList.Add(topic);
            }
            return result;
        }
        /// <summary>
        /// Gives the same result as IsError under another name.
        /// </summary>
        public bool ErrorCheck(Func<bool> pred, TopicInfo topic) {
            return this.IsError(pred, topic);
        }
    }
}
