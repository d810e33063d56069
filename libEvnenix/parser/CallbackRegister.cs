using System.Collections.Generic;
using Newtonsoft.Json;
using Crestron.SimplSharp;



namespace libEvnenix.parser
{
    public class CallbackRegister
    {
        public string name
        {
            get;
            set;
        }
        public delegate void CallbackFunction(ResponseStruct resp);
        public delegate void RetrieveInfosFunction();

        protected string latestTemplate = "";
        protected bool registerFlag;
        protected CallbackFunction fn; 

        public CallbackRegister() 
        {
            parserList = new List<Parser>();
        }


        // This method accepts the template from the symbols however
        // the index is not known. parserFn is called directly after this
        public ushort addParserTemplate(string theTemplate)
        {
            // Only stored here; the parserFn setter consumes the template and flag, so it must be
            // assigned after this call.
            latestTemplate = theTemplate;
            registerFlag = true;
            return 1;
        }

        // same as addParserTemplate but with registerFlag is false
        public ushort addParserTemplateNoRegister(string theTemplate)
        {
            addParserTemplate(theTemplate);
            // Order matters: addParserTemplate sets the flag to true, so it must be cleared
            // afterwards.
            registerFlag = false;
            return 1;
        }



        public RetrieveInfosFunction retrieveInfoFn
        {
            get;
            set;
        }

        public List<Parser> parserList
        {
            get;
            protected set;
        }

        public CallbackFunction parserFn
        {
            get
            {
                return fn;
            }

            set
            {
                // fn only keeps the latest callback. Assigning twice without a new template adds a
                // second callback to the same parser.
                fn = value;
                // When the template already has a parser, registerFlag is not applied; that parser
                // keeps the mode it was created with.
                for(int i = 0; i < parserList.Count; i++)
                {
                    // just a sanity check
                    // if an existing Parser has the same template, then
                    // add the callback to that existing parser's callbacklist
                    // then exit first
                    if (parserList[i].template == latestTemplate)
                    {
                        parserList[i].addNewCallback(fn);

                        return;
                    }

                }

                Parser newParser;

                if (registerFlag == true)
                    // Create a parser for the template
                    newParser = new Parser(latestTemplate);
                else
                    newParser = new Parser(latestTemplate,false);


                newParser.addNewCallback(fn);
                // put it in list
                parserList.Add(newParser);
            }
        }
    }
}
