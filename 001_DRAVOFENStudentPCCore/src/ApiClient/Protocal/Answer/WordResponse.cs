/*
 * Reply to a word submission, holding a single Guid Id.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer
{
    public class WordResponse
    {
        public Guid Id { get; set; }
    }
}
