/*
 * Reply to a text submission, holding a single Guid Id.
 */
using System;

namespace DRAVOFEN.Student.PC.Core.ApiClient.Protocal.Answer
{
    public class TextResponse
    {
        public Guid Id { get; set; }
    }
}
